// Stand-in for LiveCharts: ObservableValue, one value of a series that tells when it changes.
using System;

namespace LiveCharts.Defaults
{
    public class ObservableValue
    {
        private double value;

        public ObservableValue(double value)
        {
            this.value = value;
        }

        public event Action PointChanged;

        public double Value
        {
            get { return value; }
            set
            {
                this.value = value;
                PointChanged?.Invoke();
            }
        }
    }
}
