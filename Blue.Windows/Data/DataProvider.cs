/*
 * Loads an XML file into a DOM and works on the direct children of a given element: finding one by
 * its integer ID attribute, setting attributes, and copying named attributes into a string-typed
 * DataTable. Init must run first, since it fills _Doc and _Root; Save then writes the changed DOM
 * back to the same path.
 */
using System;
using System.Data;
using System.Xml;
using System.IO;


namespace Blue.Windows.Data
{
	public class DataProvider
	{
		protected string _File;
		protected XmlDocument _Doc; 
		protected XmlElement _Root;
		#region Construction
		public DataProvider(string file)
		{
			_File = file;
		}
		#endregion
		#region Get Root, Build Document.
		protected void Init()
		{
			if(!File.Exists(_File)) 
				throw new Exception("No data file found!");
			_Doc = new XmlDocument();
			// Clearing the resolver stops loading from fetching external DTDs or entities.
			_Doc.XmlResolver = null;
			_Doc.Load(_File);
			_Root = _Doc.DocumentElement;
		}
		#endregion
		#region 根据ID取出对应的XmlElement 
		/// <summary>
		/// 根据ID取出对应的XmlElement 
		/// 在取得XmlElement后，
		/// 只要根据《w:SetAttr method 就可以实现对xml的修改了
		/// 记得在结束以后或者工作在一个段落后调用w:Save 来保存xml文件
		/// </summary>
		protected XmlElement GetElementById(int id,XmlElement root)
		{
			if(!root.HasChildNodes) return null;
			foreach(XmlNode n in root.ChildNodes)
			{
				XmlElement e = (XmlElement)n;
				// Every child must be an element with a numeric ID attribute, or this cast or
				// parse throws; the first match wins, so IDs 3, 5, 5 with id 5 return the second
				// child.
				if(int.Parse(e.Attributes.GetNamedItem("ID").Value) == id)
					return e;
			}
			return null;
		}
		#endregion

		#region 设置Atrr 的值
		/// <summary>
		/// 设置Atrr的值
		/// </summary>
		protected void SetAttrValue(string attrName,string attrValue,XmlElement element)
		{
			if(element!=null)
				element.SetAttribute(attrName,attrValue);
		}
		#endregion
		#region Save Method
		/// <summary>
		/// 保存XML文件，
		/// 记得完成所有工作后，一定要保存
		/// </summary>
		protected void Save()
		{	
			_Doc.Save(_File);		

		}
		#endregion

		#region 根据XML得到相应Node 值的Table方法

		protected DataTable GetTable(string[] attrNameList,XmlElement root)
		{
			// An element without children yields null rather than an empty table.
			if(!root.HasChildNodes) return null;
			DataTable table = new DataTable();
			DataColumn col;
			foreach(string attrName in attrNameList)
			{
				col = new DataColumn(attrName,System.Type.GetType("System.String"));
				table.Columns.Add(col);
			}
			XmlElement xe;
			DataRow row;
			foreach(XmlNode n in root.ChildNodes)
			{
				xe = (XmlElement)n;
				row = table.NewRow();
				foreach(string attrName in attrNameList)
				{
					// A child lacking any listed attribute makes GetNamedItem return null and this
					// line throw.
					row[attrName] = xe.Attributes.GetNamedItem(attrName).Value;
				}
				table.Rows.Add(row);
			
			}
			return table;
		}
		#endregion

	}
}
