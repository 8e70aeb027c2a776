/*
 * Links one legend entry to a chart element and routes its Title to that element's own LegendTitle
 * property. Cartesian series, polar series, pie points and funnel points keep the text themselves.
 * An item made with the parameterless constructor wraps a LegendItemStyleElement and keeps the
 * text in a local field. The setter raises PropertyChanged for "Title" after each assignment.
 */
using System.ComponentModel;

namespace Telerik.WinControls.UI
{
	public class LegendItem : INotifyPropertyChanged
	{
		private UIChartElement element;
		private string title;

		public LegendItem()
		{
			this.element = new LegendItemStyleElement();
		}

		public LegendItem(UIChartElement element)
		{
			this.element = element;
		}

		public string Title
		{
			get
			{
				return GetLegendTitle();
			}
			set
			{
				SetLegendTitle(value);
				OnPropertyChanged("Title");
			}
		}

		public UIChartElement Element
		{
			get
			{
				return this.element;
			}
		}

		/// <summary>
		/// Types are tried in a fixed order and the first match supplies the title; an element of
		/// any other type yields an empty string.
		/// </summary>
		protected virtual string GetLegendTitle()
		{
			CartesianSeries series = this.Element as CartesianSeries;
			if (series != null)
			{
				return series.LegendTitle;
			}

			PolarSeries polarSeries = this.Element as PolarSeries;
			if (polarSeries != null)
			{
				return polarSeries.LegendTitle;
			}

			PiePointElement pieElement = this.Element as PiePointElement;
			if (pieElement != null)
			{
				return pieElement.LegendTitle;
			}

			FunnelPointElement funnelElement = this.Element as FunnelPointElement;
			if (funnelElement != null)
			{
				return funnelElement.LegendTitle;
			}

			if (this.Element is LegendItemStyleElement)
			{
				return this.title;
			}

			return string.Empty;
		}

		/// <summary>
		/// Uses the same type order as GetLegendTitle; for an element of any other type the value
		/// is dropped, though the Title setter still raises PropertyChanged.
		/// </summary>
		protected virtual void SetLegendTitle(string title)
		{
			CartesianSeries series = this.Element as CartesianSeries;
			if (series != null)
			{
				series.LegendTitle = title;
				return;
			}

			PolarSeries polarSeries = this.Element as PolarSeries;
			if (polarSeries != null)
			{
				polarSeries.LegendTitle = title;
				return;
			}

			PiePointElement pieElement = this.Element as PiePointElement;
			if (pieElement != null)
			{
				pieElement.LegendTitle = title;
				return;
			}

			FunnelPointElement funnelElement = this.Element as FunnelPointElement;
			if (funnelElement != null)
			{
				funnelElement.LegendTitle = title;
				return;
			}

			if (this.Element is LegendItemStyleElement)
			{
				this.title = title;
			}

		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
