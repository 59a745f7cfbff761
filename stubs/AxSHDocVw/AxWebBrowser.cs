// Stand-in for Internet Explorer's ActiveX browser control (AxSHDocVw.AxWebBrowser), a renderer
// that can't be had here. It renders no HTML: Navigate shows the text of the local file it is given.
using System;
using System.IO;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class AxWebBrowser : TextBox
	{
		public AxWebBrowser()
		{
			Multiline=true;
			ReadOnly=true;
			ScrollBars=ScrollBars.Both;
		}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			try{
				Text=File.ReadAllText(URL, System.Text.Encoding.GetEncoding("Shift_JIS"));
			}catch(Exception e){
				Text=e.Message;
			}
		}
	}
}
