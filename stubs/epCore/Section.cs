// Stand-in for the native menu engine epCore.dll, which can't be had: one section of a menu file
// (menus, toolbars or shortcut keys) and its items, as the program's IAjaxEnvSource.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Migrate;

namespace EpCoreStub
{
	public class Section : IAjaxEnvSource
	{
		private readonly MnuFile file;
		private readonly List<IAjaxListSink> sinks = new List<IAjaxListSink>();
		internal readonly AjaxEpDataType Type;
		internal readonly List<Item> Top = new List<Item>();
		internal readonly List<string> Tail = new List<string>();
		internal string Header;     // the ***TOOLBARS or ***ACCELERATORS line; menus keep their own

		internal Section(MnuFile file, AjaxEpDataType type)
		{
			this.file = file;
			Type = type;
		}

		internal void Clear()
		{
			Top.Clear();
			Tail.Clear();
			Header = null;
		}

		public void Notify(IAjaxListSink pSink)
		{
			sinks.Add(pSink);
		}

		internal void TellAll()
		{
			foreach (Item item in Top)
			{
				Tell(item, 0);
			}
		}

		/// <summary>
		/// Tells every sink about item and all below it, parents first. changed is 1 for copies, so
		/// each kind goes out as its changed status.
		/// </summary>
		private void Tell(Item item, int changed)
		{
			foreach (IAjaxListSink sink in sinks)
			{
				if (item.Parent == null)
				{
					sink.InsertItem(item.Handle, item.Name, item.Kind + changed);
				}
				else
				{
					sink.AddToItem(item.Parent.Handle, item.Handle, item.Name, item.Kind + changed);
				}
			}
			foreach (Item child in item.Children)
			{
				Tell(child, changed);
			}
		}

		private Item Find(int handle)
		{
			Stack<Item> todo = new Stack<Item>(Top);
			while (todo.Count > 0)
			{
				Item item = todo.Pop();
				if (item.Handle == handle)
				{
					return item;
				}
				item.Children.ForEach(todo.Push);
			}
			throw new ArgumentException("No item " + handle + " in this section.");
		}

		private List<Item> Siblings(Item item)
		{
			return item.Parent == null ? Top : item.Parent.Children;
		}

		public void CopyInto(IAjaxEnvSource mpSource, int sourceHandle, int targetHandle, AjaxEpStatus status)
		{
			Item copy = ((Section)mpSource).Find(sourceHandle).Copy(file);
			if (Type == AjaxEpDataType.eEpMenuSection && targetHandle == 0)
			{
				copy.Kind = AjaxEpStatus.eEpRootPopup;
				copy.Header = file.NextPopHeader();
			}
			else if (copy.Kind == AjaxEpStatus.eEpRootPopup)
			{
				// A menu copied under a menu becomes a submenu.
				copy.Kind = AjaxEpStatus.eEpPopup;
				copy.Header = null;
				copy.Tail.Clear();
			}
			if (targetHandle == 0)
			{
				Top.Add(copy);
			}
			else
			{
				Find(targetHandle).Add(copy);
			}
			Tell(copy, 1);
		}

		public void Replace(IAjaxEnvSource mpSource, int sourceHandle, int targetHandle)
		{
			Item first = Find(sourceHandle), second = Find(targetHandle);
			List<Item> siblings = Siblings(first);
			int index = siblings.IndexOf(first);
			siblings[index] = second;
			siblings[index + 1] = first;
		}

		public void Remove(int targetHandle)
		{
			Item item = Find(targetHandle);
			Siblings(item).Remove(item);
		}

		public void Rename(IAjaxEnvSource mpSource, string text, int targetHandle)
		{
			Find(targetHandle).Name = text;
		}

		/// <summary>
		/// Writes the section; submenu markers are rebuilt from the tree.
		/// </summary>
		internal void Write(List<string> lines)
		{
			if (Header != null)
			{
				lines.Add(Header);
			}
			Write(lines, Top, 0);
			lines.AddRange(Tail);
		}

		private static void Write(List<string> lines, List<Item> items, int closes)
		{
			for (int i = 0; i < items.Count; i++)
			{
				Item item = items[i];
				int closesHere = i == items.Count - 1 ? closes : 0;
				bool opens = item.Kind == AjaxEpStatus.eEpPopup && item.Children.Count > 0;
				string markers = opens ? "->" : String.Concat(Enumerable.Repeat("<-", closesHere));
				if (item.Header != null)
				{
					lines.Add(item.Header);
				}
				lines.AddRange(item.Pre);
				lines.Add(item.Before + markers + item.Name + item.After);
				Write(lines, item.Children, opens ? closesHere + 1 : 0);
				lines.AddRange(item.Tail);
			}
		}

		public void GetColumns(int len, out string[] pNames) { throw new NotImplementedException(); }
		public void Populate(IAjaxListSink pSink) { throw new NotImplementedException(); }
		public IAjaxSortCompare GetSort(int column) { throw new NotImplementedException(); }
		public void CopyAfter(IAjaxEnvSource mpSource, int sourceHandle, int targetHandle, AjaxEpStatus status) { throw new NotImplementedException(); }
		public void Close() { throw new NotImplementedException(); }
	}

	/// <summary>
	/// One item line. Its name stands between Before and After; a menu item's submenu markers are
	/// not kept but rebuilt on writing.
	/// </summary>
	internal class Item
	{
		internal int Handle;
		internal AjaxEpStatus Kind;
		internal string Header;     // a menu's ***POPn line
		internal string Before, Name, After;
		internal Item Parent;
		internal readonly List<Item> Children = new List<Item>();
		internal readonly List<string> Pre = new List<string>();    // comment and alias lines before it
		internal readonly List<string> Tail = new List<string>();   // lines after a menu's last item

		/// <summary>
		/// Reads "TAG [label]macro"; null for a line that is no item, such as a comment or an alias.
		/// closes counts the "&lt;-" markers of a menu item.
		/// </summary>
		internal static Item Parse(MnuFile file, string line, AjaxEpDataType section, out int closes)
		{
			closes = 0;
			string trimmed = line.TrimStart();
			int open = line.IndexOf('[');
			int close = open < 0 ? -1 : line.IndexOf(']', open);
			if (close < 0 || trimmed.StartsWith("//") || trimmed.StartsWith("**"))
			{
				return null;
			}
			int start = open + 1, end = close;
			string label = line.Substring(start, end - start);
			Item item = new Item { Handle = ++file.lastHandle, Kind = AjaxEpStatus.eEpAccelerator };
			if (section == AjaxEpDataType.eEpMenuSection)
			{
				item.Kind = AjaxEpStatus.eEpMenuLeaf;
				for (; label.StartsWith("->") || label.StartsWith("<-"); label = label.Substring(2))
				{
					if (label.StartsWith("->"))
					{
						item.Kind = AjaxEpStatus.eEpPopup;
					}
					else
					{
						closes++;
					}
				}
				start = end - label.Length;
			}
			else if (section == AjaxEpDataType.eEpToolbarSection)
			{
				item.Kind = label.StartsWith("_Toolbar(") ? AjaxEpStatus.eEpToolbar
					: label.StartsWith("_Flyout(") ? AjaxEpStatus.eEpToolbarFlyout
					: label.StartsWith("_Control(") ? AjaxEpStatus.eEpToolbarControl
					: AjaxEpStatus.eEpToolbarItem;
				int quote = line.IndexOf('"', start);
				if (item.Kind != AjaxEpStatus.eEpToolbarControl && quote >= 0 && quote < end && line.IndexOf('"', quote + 1) >= 0)
				{
					start = quote + 1;
					end = line.IndexOf('"', start);
				}
			}
			item.Before = line.Substring(0, section == AjaxEpDataType.eEpMenuSection ? open + 1 : start);
			item.Name = line.Substring(start, end - start);
			item.After = line.Substring(end);
			return item;
		}

		internal void Add(Item child)
		{
			child.Parent = this;
			Children.Add(child);
		}

		/// <summary>
		/// A copy of this item and all below it, with new handles in file.
		/// </summary>
		internal Item Copy(MnuFile file)
		{
			Item copy = new Item { Handle = ++file.lastHandle, Kind = Kind, Header = Header, Before = Before, Name = Name, After = After };
			copy.Pre.AddRange(Pre);
			copy.Tail.AddRange(Tail);
			foreach (Item child in Children)
			{
				copy.Add(child.Copy(file));
			}
			return copy;
		}
	}
}
