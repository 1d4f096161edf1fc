namespace Generate_20221205
{
    partial class Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_input = new System.Windows.Forms.TabPage();
            this.propertyGrid_input = new System.Windows.Forms.PropertyGrid();
            this.tabPage_output = new System.Windows.Forms.TabPage();
            this.propertyGrid_output = new System.Windows.Forms.PropertyGrid();
            this.tabPage_others = new System.Windows.Forms.TabPage();
            this.propertyGrid_others = new System.Windows.Forms.PropertyGrid();
            this.textBox_message = new System.Windows.Forms.TextBox();
            this.button_generate = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabPage_input.SuspendLayout();
            this.tabPage_output.SuspendLayout();
            this.tabPage_others.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPage_input);
            this.tabControl.Controls.Add(this.tabPage_output);
            this.tabControl.Controls.Add(this.tabPage_others);
            this.tabControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabControl.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.ItemSize = new System.Drawing.Size(100, 30);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(1369, 715);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage_input
            // 
            this.tabPage_input.AutoScroll = true;
            this.tabPage_input.Controls.Add(this.propertyGrid_input);
            this.tabPage_input.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage_input.Location = new System.Drawing.Point(4, 34);
            this.tabPage_input.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_input.Name = "tabPage_input";
            this.tabPage_input.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_input.Size = new System.Drawing.Size(1361, 677);
            this.tabPage_input.TabIndex = 0;
            this.tabPage_input.Text = "Input Setting";
            this.tabPage_input.UseVisualStyleBackColor = true;
            // 
            // propertyGrid_input
            // 
            this.propertyGrid_input.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid_input.Location = new System.Drawing.Point(4, 4);
            this.propertyGrid_input.Margin = new System.Windows.Forms.Padding(4);
            this.propertyGrid_input.Name = "propertyGrid_input";
            this.propertyGrid_input.Size = new System.Drawing.Size(1353, 669);
            this.propertyGrid_input.TabIndex = 0;
            // 
            // tabPage_output
            // 
            this.tabPage_output.AutoScroll = true;
            this.tabPage_output.Controls.Add(this.propertyGrid_output);
            this.tabPage_output.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPage_output.Location = new System.Drawing.Point(4, 34);
            this.tabPage_output.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_output.Name = "tabPage_output";
            this.tabPage_output.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_output.Size = new System.Drawing.Size(1361, 677);
            this.tabPage_output.TabIndex = 1;
            this.tabPage_output.Text = "Output Setting";
            this.tabPage_output.UseVisualStyleBackColor = true;
            // 
            // propertyGrid_output
            // 
            this.propertyGrid_output.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid_output.Location = new System.Drawing.Point(4, 4);
            this.propertyGrid_output.Margin = new System.Windows.Forms.Padding(4);
            this.propertyGrid_output.Name = "propertyGrid_output";
            this.propertyGrid_output.Size = new System.Drawing.Size(1353, 669);
            this.propertyGrid_output.TabIndex = 1;
            // 
            // tabPage_others
            // 
            this.tabPage_others.Controls.Add(this.propertyGrid_others);
            this.tabPage_others.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage_others.Location = new System.Drawing.Point(4, 34);
            this.tabPage_others.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage_others.Name = "tabPage_others";
            this.tabPage_others.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage_others.Size = new System.Drawing.Size(1361, 677);
            this.tabPage_others.TabIndex = 2;
            this.tabPage_others.Text = "Other Setting";
            this.tabPage_others.UseVisualStyleBackColor = true;
            // 
            // propertyGrid_others
            // 
            this.propertyGrid_others.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid_others.Location = new System.Drawing.Point(4, 4);
            this.propertyGrid_others.Margin = new System.Windows.Forms.Padding(4);
            this.propertyGrid_others.Name = "propertyGrid_others";
            this.propertyGrid_others.Size = new System.Drawing.Size(1353, 669);
            this.propertyGrid_others.TabIndex = 1;
            // 
            // textBox_message
            // 
            this.textBox_message.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_message.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_message.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_message.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_message.Font = new System.Drawing.Font("华文行楷", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_message.Location = new System.Drawing.Point(0, 712);
            this.textBox_message.Margin = new System.Windows.Forms.Padding(0);
            this.textBox_message.Multiline = true;
            this.textBox_message.Name = "textBox_message";
            this.textBox_message.ReadOnly = true;
            this.textBox_message.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_message.Size = new System.Drawing.Size(1199, 112);
            this.textBox_message.TabIndex = 1;
            // 
            // button_generate
            // 
            this.button_generate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_generate.BackColor = System.Drawing.Color.Transparent;
            this.button_generate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_generate.FlatAppearance.BorderSize = 0;
            this.button_generate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.button_generate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button_generate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_generate.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_generate.Image = ((System.Drawing.Image)(resources.GetObject("button_generate.Image")));
            this.button_generate.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_generate.Location = new System.Drawing.Point(1199, 712);
            this.button_generate.Margin = new System.Windows.Forms.Padding(0);
            this.button_generate.Name = "button_generate";
            this.button_generate.Size = new System.Drawing.Size(171, 112);
            this.button_generate.TabIndex = 3;
            this.button_generate.Text = "Generate";
            this.button_generate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button_generate.UseVisualStyleBackColor = false;
            this.button_generate.Click += new System.EventHandler(this.button_generate_Click);
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1368, 824);
            this.Controls.Add(this.button_generate);
            this.Controls.Add(this.textBox_message);
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Generate";
            this.Load += new System.EventHandler(this.Form_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage_input.ResumeLayout(false);
            this.tabPage_output.ResumeLayout(false);
            this.tabPage_others.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_input;
        private System.Windows.Forms.TabPage tabPage_output;
        private System.Windows.Forms.PropertyGrid propertyGrid_input;
        private System.Windows.Forms.TextBox textBox_message;
        private System.Windows.Forms.PropertyGrid propertyGrid_output;
        private System.Windows.Forms.TabPage tabPage_others;
        private System.Windows.Forms.Button button_generate;
        private System.Windows.Forms.PropertyGrid propertyGrid_others;
    }
}
