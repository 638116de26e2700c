namespace UV1
{
    partial class Manual_Coef_Correction
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.l_iChannel = new System.Windows.Forms.Label();
            this.l_Type = new System.Windows.Forms.Label();
            this.tb_iL = new System.Windows.Forms.TextBox();
            this.tb_iR = new System.Windows.Forms.TextBox();
            this.tb_Value = new System.Windows.Forms.TextBox();
            this.dgv_Points = new System.Windows.Forms.DataGridView();
            this.Points_V = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Points_In = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Points_Out = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b_Write = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Points)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Канал :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Name = "label2";
            this.label2.TabIndex = 1;
            this.label2.Text = "Тип :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 64);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            this.label3.Text = "iL :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 90);
            this.label4.Name = "label4";
            this.label4.TabIndex = 3;
            this.label4.Text = "iR :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 116);
            this.label5.Name = "label5";
            this.label5.TabIndex = 4;
            this.label5.Text = "Value :";
            // 
            // l_iChannel
            // 
            this.l_iChannel.AutoSize = true;
            this.l_iChannel.Location = new System.Drawing.Point(80, 12);
            this.l_iChannel.Name = "l_iChannel";
            this.l_iChannel.TabIndex = 5;
            // 
            // l_Type
            // 
            this.l_Type.AutoSize = true;
            this.l_Type.Location = new System.Drawing.Point(80, 38);
            this.l_Type.Name = "l_Type";
            this.l_Type.TabIndex = 6;
            // 
            // tb_iL
            // 
            this.tb_iL.Location = new System.Drawing.Point(80, 61);
            this.tb_iL.Name = "tb_iL";
            this.tb_iL.Size = new System.Drawing.Size(100, 20);
            this.tb_iL.TabIndex = 7;
            // 
            // tb_iR
            // 
            this.tb_iR.Location = new System.Drawing.Point(80, 87);
            this.tb_iR.Name = "tb_iR";
            this.tb_iR.Size = new System.Drawing.Size(100, 20);
            this.tb_iR.TabIndex = 8;
            // 
            // tb_Value
            // 
            this.tb_Value.Location = new System.Drawing.Point(80, 113);
            this.tb_Value.Name = "tb_Value";
            this.tb_Value.Size = new System.Drawing.Size(100, 20);
            this.tb_Value.TabIndex = 9;
            // 
            // dgv_Points
            // 
            this.dgv_Points.AllowUserToAddRows = false;
            this.dgv_Points.AllowUserToDeleteRows = false;
            this.dgv_Points.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Points_V,
            this.Points_In,
            this.Points_Out});
            this.dgv_Points.Location = new System.Drawing.Point(200, 12);
            this.dgv_Points.Name = "dgv_Points";
            this.dgv_Points.Size = new System.Drawing.Size(360, 400);
            this.dgv_Points.TabIndex = 10;
            // 
            // Points_V
            // 
            this.Points_V.HeaderText = "Points_V";
            this.Points_V.Name = "Points_V";
            // 
            // Points_In
            // 
            this.Points_In.HeaderText = "Points_In";
            this.Points_In.Name = "Points_In";
            // 
            // Points_Out
            // 
            this.Points_Out.HeaderText = "Points_Out";
            this.Points_Out.Name = "Points_Out";
            // 
            // b_Write
            // 
            this.b_Write.Location = new System.Drawing.Point(12, 150);
            this.b_Write.Name = "b_Write";
            this.b_Write.Size = new System.Drawing.Size(168, 23);
            this.b_Write.TabIndex = 11;
            this.b_Write.Text = "Записать";
            this.b_Write.UseVisualStyleBackColor = true;
            this.b_Write.Click += new System.EventHandler(this.b_Write_Click);
            // 
            // Manual_Coef_Correction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 424);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.l_iChannel);
            this.Controls.Add(this.l_Type);
            this.Controls.Add(this.tb_iL);
            this.Controls.Add(this.tb_iR);
            this.Controls.Add(this.tb_Value);
            this.Controls.Add(this.dgv_Points);
            this.Controls.Add(this.b_Write);
            this.Name = "Manual_Coef_Correction";
            this.Text = "Подстройка";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Manual_Coef_Correction_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Points)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label l_iChannel;
        private System.Windows.Forms.Label l_Type;
        private System.Windows.Forms.TextBox tb_iL;
        private System.Windows.Forms.TextBox tb_iR;
        private System.Windows.Forms.TextBox tb_Value;
        private System.Windows.Forms.DataGridView dgv_Points;
        private System.Windows.Forms.DataGridViewTextBoxColumn Points_V;
        private System.Windows.Forms.DataGridViewTextBoxColumn Points_In;
        private System.Windows.Forms.DataGridViewTextBoxColumn Points_Out;
        private System.Windows.Forms.Button b_Write;
    }
}
