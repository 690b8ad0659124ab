// Stand-in for the dotnetCHARTING chart control, which no registry serves. It draws no picture:
// it renders the chart's title and each series' element names and values as a plain HTML table.
// It holds only the members that user/myDeskWeb and i/i_myDeskWeb call.
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace dotnetCHARTING
{
	public enum SeriesType { Column, StackedColumn, Line }

	public class AxisLabel { public string Text; }

	public class Axis
	{
		public AxisLabel Label = new AxisLabel();
		public bool ReverseSeries;
	}

	public class ChartArea
	{
		public Axis XAxis = new Axis();
		public Axis YAxis = new Axis();
	}

	public class Element
	{
		public string Name;
		public double YValue;
		public bool ShowValue;
		public Element() { }
		public Element(string name, double yValue) { Name = name; YValue = yValue; }
	}

	public class ElementCollection : List<Element>
	{
		private readonly Series owner;
		public ElementCollection(Series owner) { this.owner = owner; }
		/// <summary>Adds the series' current Element.</summary>
		public void Add() { Add(owner.Element); }
	}

	public class Series
	{
		public string Name;
		public SeriesType Type;
		public Element Element;
		public Element DefaultElement = new Element();
		public ElementCollection Elements;
		public Series() { Elements = new ElementCollection(this); }
	}

	public class SeriesCollection : List<Series>
	{
		private readonly Chart owner;
		public SeriesCollection() { }
		public SeriesCollection(Chart owner) { this.owner = owner; }
		public void Add(SeriesCollection series) { AddRange(series); }
		/// <summary>Adds the chart's current Series and starts a new one.</summary>
		public void Add() { Add(owner.Series); owner.Series = new Series(); }
	}

	public class Chart : WebControl
	{
		public string Title, TempDirectory, FileName;
		public bool Debug, ShadingEffect, Use3D;
		public ChartArea ChartArea = new ChartArea();
		public Series DefaultSeries = new Series();
		public Series Series = new Series();
		public SeriesCollection SeriesCollection;
		public Chart() { SeriesCollection = new SeriesCollection(this); }
		public Axis XAxis { get { return ChartArea.XAxis; } }
		public Axis YAxis { get { return ChartArea.YAxis; } }

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<table id=\"" + ClientID + "\" border=\"1\"><caption>" + HttpUtility.HtmlEncode(Title) + "</caption>");
			writer.Write("<tr><th>" + HttpUtility.HtmlEncode(ChartArea.XAxis.Label.Text) + "</th><th>" + HttpUtility.HtmlEncode(ChartArea.YAxis.Label.Text) + "</th></tr>");
			foreach (Series series in SeriesCollection)
			{
				writer.Write("<tr><th colspan=\"2\">" + HttpUtility.HtmlEncode(series.Name) + "</th></tr>");
				foreach (Element element in series.Elements)
					writer.Write("<tr><td>" + HttpUtility.HtmlEncode(element.Name) + "</td><td>" + element.YValue + "</td></tr>");
			}
			writer.Write("</table>");
		}
	}
}
