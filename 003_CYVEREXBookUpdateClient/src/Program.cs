/*
 * Starts the update client by running FrmUpdate with visual styles on.
 */
using System;
using System.Windows.Forms;

namespace CYVEREX.Book.UpdateClient
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new FrmUpdate());
		}
	}
}
