// Stand-in for Telerik Reporting: the WPF ReportViewer. It holds the report source and the
// report server connection; it has no report engine, so it renders and exports nothing.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using Telerik.Reporting;
using Telerik.ReportViewer.Common;

namespace Telerik.ReportViewer.Wpf
{
    public class ReportViewer : Control
    {
        public static readonly DependencyProperty ReportSourceProperty =
            DependencyProperty.Register(nameof(ReportSource), typeof(ReportSource), typeof(ReportViewer), new PropertyMetadata(null));

        /// <summary>Raised when the viewer has rendered its report.</summary>
        public event EventHandler<RenderingEndEventArgs> RenderingEnd;

        /// <summary>Connection string of the report server that renders the reports.</summary>
        public string ReportEngineConnection { get; set; }

        public ReportSource ReportSource
        {
            get { return (ReportSource)GetValue(ReportSourceProperty); }
            set { SetValue(ReportSourceProperty, value); }
        }

        /// <summary>Exporting needs the report engine, which this stand-in does not have.</summary>
        public void ExportReport(string format, Hashtable deviceInfo)
        {
            throw new NotSupportedException("The Telerik Reporting stand-in has no report engine: cannot export \"" + ReportSource?.ToString() + "\" as " + format + ".");
        }
    }
}

namespace Telerik.ReportViewer.Common
{
    public class RenderingEndEventArgs : EventArgs
    {
    }

    /// <summary>Address and credentials of a report server, as a connection string.</summary>
    public class ReportServerConnectionInfo
    {
        private readonly string uri;
        private readonly string username;
        private readonly string password;
        private readonly int timeout;
        private readonly bool useCompatibilityMode;

        public ReportServerConnectionInfo(string uri, string username, string password, int timeout, bool useCompatibilityMode)
        {
            this.uri = uri;
            this.username = username;
            this.password = password;
            this.timeout = timeout;
            this.useCompatibilityMode = useCompatibilityMode;
        }

        public string ConnectionString
        {
            get
            {
                return "engine=ReportServer;uri=" + uri + ";username=" + username + ";password=" + password
                    + ";timeout=" + timeout + ";useCompatibilityMode=" + useCompatibilityMode;
            }
        }
    }
}

namespace Telerik.Reporting
{
    /// <summary>Where a report comes from, with the values of its parameters.</summary>
    public abstract class ReportSource
    {
        public ParameterCollection Parameters { get; } = new ParameterCollection();
    }

    /// <summary>A report named by its path on the report server, e.g. "Folder/Report".</summary>
    public class UriReportSource : ReportSource
    {
        public string Uri { get; set; }

        public override string ToString()
        {
            return Uri;
        }
    }

    public class ParameterCollection : System.Collections.Generic.List<Parameter>
    {
    }

    public class Parameter
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}
