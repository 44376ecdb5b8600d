/*
 * Links one publishing device entry to a measure-value delegate, with a pause flag that starts out
 * false.
 */
using List = System.Collections.Generic.List<System.Tuple<int, System.DateTime, int>>;

namespace IOLUserTool
{
    public class Seriesdata
    {
        public NewMeasureValueDelegate subscriber { get; set; }

        public devicePublish publisher { get; set; }

        public bool paused { get; set; }

        public Seriesdata(devicePublish pub, NewMeasureValueDelegate sub)
        {
            publisher = pub;
            subscriber = sub;
            paused = false;
        }
    }
}
