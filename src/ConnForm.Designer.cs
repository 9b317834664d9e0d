using System;
using System.Drawing;
using System.Windows.Forms;
namespace AlleTo
{
	partial class ConnForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.btn_new = new System.Windows.Forms.Button();
			this.rdp = new AxMSTSCLib.AxMsRdpClient();
			this.SuspendLayout();
			// 
			// btn_new
			// 
			this.btn_new.Dock = System.Windows.Forms.DockStyle.Top;
			this.btn_new.Name = "btn_new";
			this.btn_new.Size = new System.Drawing.Size(800, 26);
			this.btn_new.TabIndex = 0;
			this.btn_new.Text = "新建连接";
			this.btn_new.UseVisualStyleBackColor = true;
			this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
			// 
			// rdp
			// 
			this.rdp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rdp.Name = "rdp";
			this.rdp.TabIndex = 1;
			// 
			// ConnForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.rdp);
			this.Controls.Add(this.btn_new);
			this.Name = "ConnForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "远程桌面助手";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConnForm_FormClosed);
			this.ResumeLayout(false);

		}
		private Button btn_new;
		private AxMSTSCLib.AxMsRdpClient rdp;
	}
}
