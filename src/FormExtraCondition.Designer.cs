using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Harotaro;

public class FormExtraCondition : Form
{
	private IContainer components;

	private Panel panel3;

	private Button Kibosyokusyu3Reset;

	private Button Kibosyokusyu2Reset;

	private Button Kibosyokusyu1Reset;

	internal ComboBox Kibosyokusyu11;

	internal ComboBox Kibosyokusyu32;

	internal ComboBox Kibosyokusyu31;

	internal ComboBox Kibosyokusyu22;

	internal ComboBox Kibosyokusyu21;

	internal ComboBox Kibosyokusyu12;

	public FormExtraCondition()
	{
		InitializeComponent();
		Kibosyokusyu1Reset.Tag = Kibosyokusyu11;
		Kibosyokusyu2Reset.Tag = Kibosyokusyu21;
		Kibosyokusyu3Reset.Tag = Kibosyokusyu31;
		Kibosyokusyu11.Tag = Kibosyokusyu12;
		Kibosyokusyu21.Tag = Kibosyokusyu22;
		Kibosyokusyu31.Tag = Kibosyokusyu32;
	}

	private void Kibosyokusyu_SelectedIndexChanged(object sender, EventArgs e)
	{
		ComboBox comboBox = (ComboBox)sender;
		ComboBox comboBox2 = (ComboBox)comboBox.Tag;
		comboBox2.Items.Clear();
		ComboBoxItem comboBoxItem = (ComboBoxItem)comboBox.SelectedItem;
		if (comboBoxItem == null)
		{
		    return;
		}
		foreach (Tuple<string, string> item in Gecado.DB.EnumSyokusyu2(comboBoxItem.Code))
		{
			comboBox2.Items.Add(new ComboBoxItem(item.Item1, item.Item2, null));
		}
		if (comboBox2.Items.Count > 0)
		{
			comboBox2.SelectedIndex = 0;
		}
	}

	private void KibosyokusyuReset_Click(object sender, EventArgs e)
	{
		((ComboBox)((Control)sender).Tag).SelectedItem = null;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.panel3 = new System.Windows.Forms.Panel();
		this.Kibosyokusyu3Reset = new System.Windows.Forms.Button();
		this.Kibosyokusyu32 = new System.Windows.Forms.ComboBox();
		this.Kibosyokusyu31 = new System.Windows.Forms.ComboBox();
		this.Kibosyokusyu2Reset = new System.Windows.Forms.Button();
		this.Kibosyokusyu22 = new System.Windows.Forms.ComboBox();
		this.Kibosyokusyu21 = new System.Windows.Forms.ComboBox();
		this.Kibosyokusyu1Reset = new System.Windows.Forms.Button();
		this.Kibosyokusyu12 = new System.Windows.Forms.ComboBox();
		this.Kibosyokusyu11 = new System.Windows.Forms.ComboBox();
		this.panel3.SuspendLayout();
		base.SuspendLayout();
		this.panel3.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.panel3.BackColor = System.Drawing.Color.White;
		this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.panel3.Controls.Add(this.Kibosyokusyu3Reset);
		this.panel3.Controls.Add(this.Kibosyokusyu32);
		this.panel3.Controls.Add(this.Kibosyokusyu31);
		this.panel3.Controls.Add(this.Kibosyokusyu2Reset);
		this.panel3.Controls.Add(this.Kibosyokusyu22);
		this.panel3.Controls.Add(this.Kibosyokusyu21);
		this.panel3.Controls.Add(this.Kibosyokusyu1Reset);
		this.panel3.Controls.Add(this.Kibosyokusyu12);
		this.panel3.Controls.Add(this.Kibosyokusyu11);
		this.panel3.Location = new System.Drawing.Point(27, 31);
		this.panel3.Name = "panel3";
		this.panel3.Size = new System.Drawing.Size(592, 123);
		this.panel3.TabIndex = 15;
		this.panel3.Visible = false;
		this.Kibosyokusyu3Reset.Location = new System.Drawing.Point(499, 75);
		this.Kibosyokusyu3Reset.Name = "Kibosyokusyu3Reset";
		this.Kibosyokusyu3Reset.Size = new System.Drawing.Size(75, 23);
		this.Kibosyokusyu3Reset.TabIndex = 8;
		this.Kibosyokusyu3Reset.Text = "リセット";
		this.Kibosyokusyu3Reset.UseVisualStyleBackColor = true;
		this.Kibosyokusyu3Reset.Click += new System.EventHandler(KibosyokusyuReset_Click);
		this.Kibosyokusyu32.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.Kibosyokusyu32.Font = new System.Drawing.Font("MS UI Gothic", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		this.Kibosyokusyu32.FormattingEnabled = true;
		this.Kibosyokusyu32.Location = new System.Drawing.Point(237, 76);
		this.Kibosyokusyu32.Name = "Kibosyokusyu32";
		this.Kibosyokusyu32.Size = new System.Drawing.Size(256, 21);
		this.Kibosyokusyu32.TabIndex = 7;
		this.Kibosyokusyu31.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.Kibosyokusyu31.Font = new System.Drawing.Font("MS UI Gothic", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		this.Kibosyokusyu31.FormattingEnabled = true;
		this.Kibosyokusyu31.Location = new System.Drawing.Point(20, 76);
		this.Kibosyokusyu31.Name = "Kibosyokusyu31";
		this.Kibosyokusyu31.Size = new System.Drawing.Size(211, 21);
		this.Kibosyokusyu31.TabIndex = 6;
		this.Kibosyokusyu31.SelectedIndexChanged += new System.EventHandler(Kibosyokusyu_SelectedIndexChanged);
		this.Kibosyokusyu2Reset.Location = new System.Drawing.Point(499, 48);
		this.Kibosyokusyu2Reset.Name = "Kibosyokusyu2Reset";
		this.Kibosyokusyu2Reset.Size = new System.Drawing.Size(75, 23);
		this.Kibosyokusyu2Reset.TabIndex = 5;
		this.Kibosyokusyu2Reset.Text = "リセット";
		this.Kibosyokusyu2Reset.UseVisualStyleBackColor = true;
		this.Kibosyokusyu2Reset.Click += new System.EventHandler(KibosyokusyuReset_Click);
		this.Kibosyokusyu22.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.Kibosyokusyu22.Font = new System.Drawing.Font("MS UI Gothic", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		this.Kibosyokusyu22.FormattingEnabled = true;
		this.Kibosyokusyu22.Location = new System.Drawing.Point(237, 49);
		this.Kibosyokusyu22.Name = "Kibosyokusyu22";
		this.Kibosyokusyu22.Size = new System.Drawing.Size(256, 21);
		this.Kibosyokusyu22.TabIndex = 4;
		this.Kibosyokusyu21.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.Kibosyokusyu21.Font = new System.Drawing.Font("MS UI Gothic", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		this.Kibosyokusyu21.FormattingEnabled = true;
		this.Kibosyokusyu21.Location = new System.Drawing.Point(20, 49);
		this.Kibosyokusyu21.Name = "Kibosyokusyu21";
		this.Kibosyokusyu21.Size = new System.Drawing.Size(211, 21);
		this.Kibosyokusyu21.TabIndex = 3;
		this.Kibosyokusyu21.SelectedIndexChanged += new System.EventHandler(Kibosyokusyu_SelectedIndexChanged);
		this.Kibosyokusyu1Reset.Location = new System.Drawing.Point(499, 21);
		this.Kibosyokusyu1Reset.Name = "Kibosyokusyu1Reset";
		this.Kibosyokusyu1Reset.Size = new System.Drawing.Size(75, 23);
		this.Kibosyokusyu1Reset.TabIndex = 2;
		this.Kibosyokusyu1Reset.Text = "リセット";
		this.Kibosyokusyu1Reset.UseVisualStyleBackColor = true;
		this.Kibosyokusyu1Reset.Click += new System.EventHandler(KibosyokusyuReset_Click);
		this.Kibosyokusyu12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.Kibosyokusyu12.Font = new System.Drawing.Font("MS UI Gothic", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		this.Kibosyokusyu12.FormattingEnabled = true;
		this.Kibosyokusyu12.Location = new System.Drawing.Point(237, 22);
		this.Kibosyokusyu12.Name = "Kibosyokusyu12";
		this.Kibosyokusyu12.Size = new System.Drawing.Size(256, 21);
		this.Kibosyokusyu12.TabIndex = 1;
		this.Kibosyokusyu11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.Kibosyokusyu11.Font = new System.Drawing.Font("MS UI Gothic", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
		this.Kibosyokusyu11.FormattingEnabled = true;
		this.Kibosyokusyu11.Location = new System.Drawing.Point(20, 22);
		this.Kibosyokusyu11.Name = "Kibosyokusyu11";
		this.Kibosyokusyu11.Size = new System.Drawing.Size(211, 21);
		this.Kibosyokusyu11.TabIndex = 0;
		this.Kibosyokusyu11.SelectedIndexChanged += new System.EventHandler(Kibosyokusyu_SelectedIndexChanged);
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(650, 450);
		base.Controls.Add(this.panel3);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "FormExtraCondition";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "拡張検索条件";
		this.panel3.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
