/*
 * Text box limited to whole numbers: key presses other than digits and backspace are dropped, and
 * text that fails to parse as a 64-bit integer, including empty text, reverts to the last accepted
 * value.
 */
using System;

namespace QuariTo.PolicyPatrol.UI
{
	public class resNumericTextBox : System.Windows.Forms.TextBox
	{
		private System.ComponentModel.Container components = null;

		private string lastvalue = "0";

		public resNumericTextBox(System.ComponentModel.IContainer container)
		{
			container.Add(this);

			InitializeComponent();

			if(this.Text.Length == 0)
			{
				this.Text = "0";
			}
		}

		public resNumericTextBox()
		{
			InitializeComponent();

			if(this.Text.Length == 0)
			{
				this.Text = "0";
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			try
			{
				Convert.ToInt64(Text);
			}
			catch
			{
				this.Text = lastvalue;
			}

			lastvalue = this.Text;
			base.OnTextChanged(e);
		}

		protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
		{
			if((e.KeyChar < '0' || e.KeyChar > '9'))
			{
				// Character 8 is backspace; pasted text skips this filter and is checked in
				// OnTextChanged.
				if(e.KeyChar != 8)
				{
					e.Handled = true;
				}
			}
			base.OnKeyPress(e);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}		
	}
}
