using System;
using System.Drawing;
using System.Windows.Forms;
namespace AlleTo
{
	partial class LoginForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
			this.txt_user = new System.Windows.Forms.TextBox();
			this.txt_pass = new System.Windows.Forms.TextBox();
			this.btn_conn = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbb_sen = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cb_disk = new System.Windows.Forms.CheckBox();
			this.cb_issave = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbb_ip = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btn_mini = new System.Windows.Forms.Button();
			this.btn_close = new System.Windows.Forms.Button();
			this.lb_softName = new System.Windows.Forms.Label();
			this.lb_subtitle = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// txt_user
			// 
			this.txt_user.Font = new System.Drawing.Font("宋体", 10F);
			this.txt_user.ForeColor = System.Drawing.Color.Black;
			this.txt_user.Location = new System.Drawing.Point(116, 64);
			this.txt_user.Name = "txt_user";
			this.txt_user.Size = new System.Drawing.Size(240, 23);
			this.txt_user.TabIndex = 1;
			this.txt_user.Text = "administrator";
			// 
			// txt_pass
			// 
			this.txt_pass.Font = new System.Drawing.Font("宋体", 10F);
			this.txt_pass.ForeColor = System.Drawing.Color.Black;
			this.txt_pass.Location = new System.Drawing.Point(116, 102);
			this.txt_pass.Name = "txt_pass";
			this.txt_pass.PasswordChar = '*';
			this.txt_pass.Size = new System.Drawing.Size(240, 23);
			this.txt_pass.TabIndex = 2;
			// 
			// btn_conn
			// 
			this.btn_conn.BackColor = System.Drawing.Color.FromArgb(255, 173, 36);
			this.btn_conn.FlatAppearance.BorderSize = 0;
			this.btn_conn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_conn.Font = new System.Drawing.Font("宋体", 10F);
			this.btn_conn.ForeColor = System.Drawing.Color.White;
			this.btn_conn.Location = new System.Drawing.Point(85, 214);
			this.btn_conn.Name = "btn_conn";
			this.btn_conn.Size = new System.Drawing.Size(272, 34);
			this.btn_conn.TabIndex = 7;
			this.btn_conn.Text = "连接";
			this.btn_conn.UseVisualStyleBackColor = false;
			this.btn_conn.Click += new System.EventHandler(this.btn_conn_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panel1.Controls.Add(this.cbb_sen);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.cb_disk);
			this.panel1.Controls.Add(this.cb_issave);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cbb_ip);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.txt_user);
			this.panel1.Controls.Add(this.btn_conn);
			this.panel1.Controls.Add(this.txt_pass);
			this.panel1.Location = new System.Drawing.Point(1, 90);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(438, 279);
			this.panel1.TabIndex = 5;
			// 
			// cbb_sen
			// 
			this.cbb_sen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_sen.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.cbb_sen.ForeColor = System.Drawing.Color.Black;
			this.cbb_sen.FormattingEnabled = true;
			this.cbb_sen.Location = new System.Drawing.Point(116, 169);
			this.cbb_sen.Name = "cbb_sen";
			this.cbb_sen.Size = new System.Drawing.Size(121, 20);
			this.cbb_sen.TabIndex = 4;
			this.cbb_sen.SelectionChangeCommitted += new System.EventHandler(this.cbb_sen_SelectionChangeCommitted);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.FromArgb(117, 117, 132);
			this.label4.Location = new System.Drawing.Point(83, 172);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 12);
			this.label4.TabIndex = 10;
			this.label4.Text = "屏幕";
			// 
			// cb_disk
			// 
			this.cb_disk.AutoSize = true;
			this.cb_disk.ForeColor = System.Drawing.Color.FromArgb(133, 133, 148);
			this.cb_disk.Location = new System.Drawing.Point(290, 136);
			this.cb_disk.Name = "cb_disk";
			this.cb_disk.Size = new System.Drawing.Size(72, 16);
			this.cb_disk.TabIndex = 6;
			this.cb_disk.Text = "共享硬盘";
			this.cb_disk.UseVisualStyleBackColor = true;
			this.cb_disk.Click += new System.EventHandler(this.cb_disk_Click);
			// 
			// cb_issave
			// 
			this.cb_issave.AutoSize = true;
			this.cb_issave.Checked = true;
			this.cb_issave.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cb_issave.ForeColor = System.Drawing.Color.FromArgb(133, 133, 148);
			this.cb_issave.Location = new System.Drawing.Point(116, 136);
			this.cb_issave.Name = "cb_issave";
			this.cb_issave.Size = new System.Drawing.Size(72, 16);
			this.cb_issave.TabIndex = 3;
			this.cb_issave.Text = "记住密码";
			this.cb_issave.UseVisualStyleBackColor = true;
			this.cb_issave.Click += new System.EventHandler(this.cb_issave_Click);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.FromArgb(117, 117, 132);
			this.label3.Location = new System.Drawing.Point(83, 107);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 7;
			this.label3.Text = "密码";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(117, 117, 132);
			this.label2.Location = new System.Drawing.Point(83, 66);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 6;
			this.label2.Text = "账号";
			// 
			// cbb_ip
			// 
			this.cbb_ip.Font = new System.Drawing.Font("宋体", 10F);
			this.cbb_ip.ForeColor = System.Drawing.Color.LightGray;
			this.cbb_ip.FormattingEnabled = true;
			this.cbb_ip.Location = new System.Drawing.Point(116, 22);
			this.cbb_ip.Name = "cbb_ip";
			this.cbb_ip.Size = new System.Drawing.Size(240, 21);
			this.cbb_ip.TabIndex = 0;
			this.cbb_ip.Text = "127.0.0.1:3388";
			this.cbb_ip.SelectedIndexChanged += new System.EventHandler(this.cbb_ip_SelectedIndexChanged);
			this.cbb_ip.TextChanged += new System.EventHandler(this.cbb_ip_TextChanged);
			this.cbb_ip.Enter += new System.EventHandler(this.cbb_ip_Enter);
			this.cbb_ip.Leave += new System.EventHandler(this.cbb_ip_Leave);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.FromArgb(117, 117, 132);
			this.label1.Location = new System.Drawing.Point(83, 26);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(17, 12);
			this.label1.TabIndex = 4;
			this.label1.Text = "IP";
			// 
			// btn_mini
			// 
			this.btn_mini.BackgroundImage = global::AlleTo.Properties.Resources.mini;
			this.btn_mini.FlatAppearance.BorderSize = 0;
			this.btn_mini.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_mini.Location = new System.Drawing.Point(386, 1);
			this.btn_mini.Name = "btn_mini";
			this.btn_mini.Size = new System.Drawing.Size(26, 26);
			this.btn_mini.TabIndex = 9;
			this.btn_mini.UseVisualStyleBackColor = true;
			this.btn_mini.Click += new System.EventHandler(this.btn_mini_Click);
			// 
			// btn_close
			// 
			this.btn_close.BackgroundImage = global::AlleTo.Properties.Resources.close;
			this.btn_close.FlatAppearance.BorderSize = 0;
			this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_close.Location = new System.Drawing.Point(413, 1);
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(26, 26);
			this.btn_close.TabIndex = 8;
			this.btn_close.UseVisualStyleBackColor = true;
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// lb_softName
			// 
			this.lb_softName.BackColor = System.Drawing.Color.Transparent;
			this.lb_softName.Font = new System.Drawing.Font("黑体", 19F);
			this.lb_softName.ForeColor = System.Drawing.Color.White;
			this.lb_softName.Location = new System.Drawing.Point(81, 33);
			this.lb_softName.Name = "lb_softName";
			this.lb_softName.Size = new System.Drawing.Size(282, 30);
			this.lb_softName.TabIndex = 8;
			this.lb_softName.Text = "宝塔远程桌面助手";
			this.lb_softName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lb_subtitle
			// 
			this.lb_subtitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lb_subtitle.BackColor = System.Drawing.Color.Transparent;
			this.lb_subtitle.ForeColor = System.Drawing.Color.White;
			this.lb_subtitle.Location = new System.Drawing.Point(99, 63);
			this.lb_subtitle.Name = "lb_subtitle";
			this.lb_subtitle.Size = new System.Drawing.Size(240, 12);
			this.lb_subtitle.TabIndex = 9;
			this.lb_subtitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// LoginForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(255, 174, 40);
			this.BackgroundImage = global::AlleTo.Properties.Resources.mstsc_bg;
			this.ClientSize = new System.Drawing.Size(440, 370);
			this.Controls.Add(this.lb_subtitle);
			this.Controls.Add(this.lb_softName);
			this.Controls.Add(this.btn_close);
			this.Controls.Add(this.btn_mini);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "远程桌面助手";
			this.Load += new System.EventHandler(this.LoginForm_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.LoginForm_Paint);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		TextBox txt_user;
		TextBox txt_pass;
		Button btn_conn;
		Panel panel1;
		Label label1;
		ComboBox cbb_ip;
		Label label2;
		Label label3;
		private CheckBox cb_issave;
		private CheckBox cb_disk;
		private Label label4;
		private ComboBox cbb_sen;
		private Button btn_mini;
		private Button btn_close;
		private Label lb_softName;
		private Label lb_subtitle;
	}
}
