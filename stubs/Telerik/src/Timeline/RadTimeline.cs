// Stand-in for Telerik UI for WPF: RadTimeline and its time-bar types. Each item is shown
// through TimelineItemTemplate inside a TimelineDataItem that carries it.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Timeline;

namespace Telerik.Windows.Controls
{
    public class RadTimeline : ItemsControl
    {
        public static readonly DependencyProperty TimelineItemTemplateProperty =
            DependencyProperty.Register(nameof(TimelineItemTemplate), typeof(DataTemplate), typeof(RadTimeline), new PropertyMetadata(null));

        public DataTemplate TimelineItemTemplate
        {
            get { return (DataTemplate)GetValue(TimelineItemTemplateProperty); }
            set { SetValue(TimelineItemTemplateProperty, value); }
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is ContentPresenter presenter)
            {
                presenter.Content = new TimelineDataItem { DataItem = item };
                presenter.ContentTemplate = TimelineItemTemplate;
            }
        }
    }

    /// <summary>A stretch of time.</summary>
    public interface IPeriodSpan
    {
    }

    /// <summary>A stretch of time: its start and its length.</summary>
    public class PeriodSpan : IPeriodSpan
    {
        public PeriodSpan(DateTime start, TimeSpan duration)
        {
            Start = start;
            Duration = duration;
        }

        internal DateTime Start { get; }

        internal TimeSpan Duration { get; }
    }

    /// <summary>A range between two values, e.g. the visible period of a timeline.</summary>
    public class SelectionRange<T>
    {
        public SelectionRange(T start, T end)
        {
            Start = start;
            End = end;
        }

        public T Start { get; }

        public T End { get; }
    }
}

namespace Telerik.Windows.Controls.Timeline
{
    /// <summary>The data context of one timeline item; DataItem is the bound item.</summary>
    public class TimelineDataItem
    {
        public object DataItem { get; set; }
    }
}

namespace Telerik.Windows.Controls.TimeBar
{
    /// <summary>Gives the periods to mark within the visible range (e.g. weekends).</summary>
    public interface ITimeRangeGenerator
    {
        IEnumerable<IPeriodSpan> GetRanges(SelectionRange<DateTime> visibleRange);
    }
}
