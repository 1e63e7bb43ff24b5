// Stand-in for the native menu engine epCore.dll, which can't be had: the managed part that
// libepCore.so loads. It reads the subset of the menu file format that the program edits (menus,
// toolbars, shortcut keys), tells the registered sinks about each item, applies the target's
// edits and writes the file back, keeping every other section and comment as read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.AutoCAD.Migrate;

namespace EpCoreStub
{
	public class MnuFile : IAjaxEnvFile
	{
		// Byte for byte, so that a file's text in any 8-bit code page is written back as read.
		private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
		private string fileName;
		internal int lastHandle;
		private readonly List<string> head = new List<string>();
		private readonly List<string> others = new List<string>();
		private readonly Section menus, toolbars, keys;

		/// <summary>
		/// The factory that libepCore.so's AjaxCreateMnuFile calls.
		/// </summary>
		public static IntPtr Create()
		{
			return Marshal.GetComInterfaceForObject(new MnuFile(), typeof(IAjaxEnvFile));
		}

		public MnuFile()
		{
			menus = new Section(this, AjaxEpDataType.eEpMenuSection);
			toolbars = new Section(this, AjaxEpDataType.eEpToolbarSection);
			keys = new Section(this, AjaxEpDataType.eEpAcceleratorSection);
		}

		public IAjaxEnvSource GetSource(AjaxEpDataType dataType)
		{
			switch (dataType)
			{
				case AjaxEpDataType.eEpMenuSection: return menus;
				case AjaxEpDataType.eEpToolbarSection: return toolbars;
				case AjaxEpDataType.eEpAcceleratorSection: return keys;
			}
			return null;
		}

		public void OpenFile(string pName)
		{
			fileName = pName;
			lastHandle = 0;
			head.Clear();
			others.Clear();
			menus.Clear();
			toolbars.Clear();
			keys.Clear();
			if (String.IsNullOrEmpty(pName))
			{
				return;
			}

			List<string> raw = head;      // where lines go outside the three modelled sections
			Section section = null;
			string popHeader = null;
			Item menu = null, toolbar = null;
			Stack<Item> open = new Stack<Item>();
			List<string> pending = new List<string>();   // comments and alias lines before the next item
			foreach (string line in File.ReadAllLines(pName, Latin1))
			{
				if (line.StartsWith("***"))
				{
					EndSection(section, menu, popHeader, pending);
					string name = line.Substring(3).Trim().ToUpperInvariant();
					section = null;
					menu = toolbar = null;
					raw = name.StartsWith("MENUGROUP") ? head : others;
					if (Regex.IsMatch(name, @"^POP\d+$"))
					{
						section = menus;
						popHeader = line;
					}
					else if (name == "TOOLBARS" || name == "ACCELERATORS")
					{
						section = name == "TOOLBARS" ? toolbars : keys;
						section.Header = section.Header ?? line;
					}
					else
					{
						raw.Add(line);
					}
					continue;
				}
				if (section == null)
				{
					raw.Add(line);
					continue;
				}
				int closes;
				Item item = Item.Parse(this, line, section.Type, out closes);
				if (item == null || (section == toolbars && toolbar == null && item.Kind != AjaxEpStatus.eEpToolbar))
				{
					pending.Add(line);
					continue;
				}
				item.Pre.AddRange(pending);
				pending.Clear();
				if (section == menus && menu == null)
				{
					// The first item line of a POP section is the menu's own title.
					menu = item;
					menu.Kind = AjaxEpStatus.eEpRootPopup;
					menu.Header = popHeader;
					menus.Top.Add(menu);
					open.Clear();
					open.Push(menu);
				}
				else if (section == menus)
				{
					open.Peek().Add(item);
					if (item.Kind == AjaxEpStatus.eEpPopup)
					{
						open.Push(item);
					}
					for (; closes > 0 && open.Count > 1; closes--)
					{
						open.Pop();
					}
				}
				else if (section == keys)
				{
					keys.Top.Add(item);
				}
				else if (item.Kind == AjaxEpStatus.eEpToolbar)
				{
					toolbar = item;
					toolbars.Top.Add(item);
				}
				else
				{
					toolbar.Add(item);
				}
			}
			EndSection(section, menu, popHeader, pending);

			menus.TellAll();
			toolbars.TellAll();
			keys.TellAll();
		}

		/// <summary>
		/// Lines after a section's last item stay at its end; a POP section with no item line is kept
		/// as read.
		/// </summary>
		private void EndSection(Section section, Item menu, string popHeader, List<string> pending)
		{
			if (section == menus && menu == null)
			{
				others.Add(popHeader);
				others.AddRange(pending);
			}
			else if (section == menus)
			{
				menu.Tail.AddRange(pending);
			}
			else if (section != null)
			{
				section.Tail.AddRange(pending);
			}
			pending.Clear();
		}

		public void SaveFile()
		{
			SaveFileAs(fileName);
		}

		public void SaveFileAs(string pName)
		{
			List<string> lines = new List<string>(head);
			menus.Write(lines);
			toolbars.Write(lines);
			keys.Write(lines);
			lines.AddRange(others);
			File.WriteAllLines(pName, lines, Latin1);
			fileName = pName;
		}

		/// <summary>
		/// A menu copied to the top of the menu section gets the next unused POP number.
		/// </summary>
		internal string NextPopHeader()
		{
			int n = 0;
			foreach (Item menu in menus.Top)
			{
				n = Math.Max(n, Int32.Parse(Regex.Match(menu.Header, @"\d+").Value));
			}
			return "***POP" + (n + 1);
		}

		public void GetName(ref string ppName) { throw new NotImplementedException(); }
		public void OpenDefaultFile(AjaxEpFileMode ver) { throw new NotImplementedException(); }
		public void FileModified() { throw new NotImplementedException(); }
		public void Notify(IAjaxListSink pSink) { throw new NotImplementedException(); }
	}
}
