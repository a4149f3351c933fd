/*
 * Remembers a window's name, bounds and window state, applies them to a form when one is assigned,
 * and keeps them current as the form is moved or resized. Assigning Form applies the stored values
 * and then hooks the resize events, which update the properties and raise Change so a listener can
 * save them as XML attributes.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace ConfigFiles
{
	class FormData
	{
		Form form = null;

		public string Name { get; set; }
		public Form Form
		{
			get { return form; }
			set
			{
				form = value;
				// Set the bounds and State before assigning Form, because the setter applies them
				// at once.
				form.SetDesktopBounds(Left, Top, Width, Height);
				form.WindowState = State;
				form.ResizeEnd += new EventHandler(Form_ResizeEnd);
				form.Resize += new EventHandler(Form_Resize);
			}
		}
		public int Left { get; set; }
		public int Top { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public FormWindowState State { get; set; }

		void Form_ResizeEnd(object sender, System.EventArgs e)
		{
			Form form = (Form)sender;
			State = form.WindowState;
			// Bounds are recorded only in Normal state, so a maximized window keeps its last
			// normal size.
			if (form.WindowState == FormWindowState.Normal)
			{
				Left = form.Left;
				Top = form.Top;
				Width = form.Width;
				Height = form.Height;
			}
			OnChange(System.EventArgs.Empty);
		}
		void Form_Resize(object sender, System.EventArgs e)
		{
			Form form = (Form)sender;
			// Resize fires often, so Change is raised only when the state differs, such as Normal
			// to Minimized.
			if (form.WindowState != State)
			{
				State = form.WindowState;
				OnChange(System.EventArgs.Empty);
			}
		}

		public event EventHandler Change;
		void OnChange(EventArgs e)
		{
			if (Change != null) Change(this, e);
		}

		public void SaveData(XmlWriter Xml)
		{
			Xml.WriteAttributeString("name", Name);
			Xml.WriteAttributeString("left", Left.ToString());
			Xml.WriteAttributeString("top", Top.ToString());
			Xml.WriteAttributeString("width", Width.ToString());
			Xml.WriteAttributeString("height", Height.ToString());
			Xml.WriteAttributeString("state", State.ToString());
		}

		public FormData()
		{
		}

		public FormData(XmlTextReader Xml)
		{
			Name = Xml.GetAttribute("name");
			// int.Parse throws if a bounds attribute is missing or not a number.
			Left = int.Parse(Xml.GetAttribute("left"));
			Top = int.Parse(Xml.GetAttribute("top"));
			Width = int.Parse(Xml.GetAttribute("width"));
			Height = int.Parse(Xml.GetAttribute("height"));
			string State = Xml.GetAttribute("state");
			// A missing state attribute leaves State at its default, Normal.
			if (State != null) this.State = (FormWindowState)Enum.Parse(typeof(FormWindowState), State);
		}
	}
}
