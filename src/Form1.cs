/*
 * Hands the input box's text to MOCK2 on each click and shows the report it fills in.
 */
using System;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
	public partial class Form1 : Form
	{
		public Form1()
		{
			InitializeComponent();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			string output = "";

			new MOCK2(textBox1.Text, ref output);

			textBox2.Text = output;
		}
	}
}
