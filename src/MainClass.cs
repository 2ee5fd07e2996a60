/*
 * Program entry point, which hands all startup work to MainClassSupport.LogonAndLoadMain.
 */
using System;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;


namespace InstantHR
{
	public class MainClass
	{
		/// <summary>
		/// Windows Forms UI code expects a single-threaded apartment thread.
		/// </summary>
		[STAThread]
		static void Main()
		{							
			MainClassSupport.LogonAndLoadMain();
		}
	}
}
