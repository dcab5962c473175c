/*
 * A user control that exposes three bindable dependency properties: a UIElement view, an arbitrary
 * view model object and a title string. Each is wrapped by a plain CLR property that only reads
 * and writes the dependency value.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace SelvoFen.App.Rise.Win.Controls.Base
{
    public partial class ChartControl : UserControl
    {
        /// <summary>
        /// These are registered without metadata, so View, ViewModel and Title stay null until they
        /// are set or bound.
        /// </summary>
        public static readonly DependencyProperty ViewProperty = DependencyProperty.Register(
        "View", typeof(UIElement), typeof(ChartControl));
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        "ViewModel", typeof(Object), typeof(ChartControl));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        "Title", typeof(String), typeof(ChartControl));

        public ChartControl()
        {
            this.InitializeComponent();
        }

        public UIElement View
        {
            get { return (UIElement)GetValue(ViewProperty); }
            set { SetValue(ViewProperty, value); }
        }

        public object ViewModel
        {
            get { return GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
    }
}
