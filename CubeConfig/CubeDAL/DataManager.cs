using System;
using System.IO;
using System.Reflection;
using System.Xml;

namespace CubeDAL
{
	/// <summary>
	/// Keeps the cube's settings in CubeSettings.xml beside the program: each Get reads the file and
	/// each Set rewrites it, so a saved value is there after a restart.
	/// </summary>
	public class DataManager
	{
		private string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CubeSettings.xml");

		public DataManager(string Key)
		{
		}

		public int Get6AppSideCount()
		{
			return Load().DocumentElement.SelectNodes("Side").Count;
		}

		public bool DoesSideExist(int Side)
		{
			return Find(Load(), "Side[@Number='" + Side + "']") != null;
		}

		/// <summary>
		/// Sides count from 1, and the apps of a side from 0.
		/// </summary>
		public App6 GetApp6(int AppIndex, int Side)
		{
			App6 app = new App6();
			app.Index = AppIndex;
			Read(Find(Load(), "Side[@Number='" + Side + "']/App6[@Index='" + AppIndex + "']"), app);
			return app;
		}

		public bool SetApp6(App6 App, int Side)
		{
			XmlDocument doc = Load();
			return Write(doc, Find(doc, "Side[@Number='" + Side + "']/App6[@Index='" + App.Index + "']"), App);
		}

		/// <summary>
		/// Takes the 0-based position of the app, while App3.Index counts from 1.
		/// </summary>
		public App3 GetApp3(int AppIndex)
		{
			App3 app = new App3();
			app.Index = AppIndex + 1;
			Read(Find(Load(), "App3[@Index='" + app.Index + "']"), app);
			return app;
		}

		public bool SetApp3(App3 App)
		{
			XmlDocument doc = Load();
			return Write(doc, Find(doc, "App3[@Index='" + App.Index + "']"), App);
		}

		public Animations GetAnimation(AnimationType Type)
		{
			Animations anim = new Animations();
			anim.AnimationType = Type;
			Read(Find(Load(), "Animation[@Type='" + Type + "']"), anim);
			return anim;
		}

		public bool SetAnimation(Animations Animation)
		{
			XmlDocument doc = Load();
			return Write(doc, Find(doc, "Animation[@Type='" + Animation.AnimationType + "']"), Animation);
		}

		private XmlDocument Load()
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(FileName);
			return doc;
		}

		private XmlElement Find(XmlDocument Doc, string XPath)
		{
			return (XmlElement)Doc.DocumentElement.SelectSingleNode(XPath);
		}

		/// <summary>
		/// Each string field of an app or an animation is kept in the attribute of the same name.
		/// </summary>
		private void Read(XmlElement Element, object Item)
		{
			foreach (FieldInfo field in Item.GetType().GetFields())
			{
				if (field.FieldType == typeof(string))
					field.SetValue(Item, Element.GetAttribute(field.Name));
			}
		}

		/// <summary>
		/// Returns false when the element is not in the file or the file cannot be written.
		/// </summary>
		private bool Write(XmlDocument Doc, XmlElement Element, object Item)
		{
			try
			{
				foreach (FieldInfo field in Item.GetType().GetFields())
				{
					if (field.FieldType == typeof(string))
						Element.SetAttribute(field.Name, (string)field.GetValue(Item));
				}
				Doc.Save(FileName);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
