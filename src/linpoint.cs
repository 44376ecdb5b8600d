namespace IOLUserTool
{
    /// <summary>
    /// One point of a linearization curve.
    /// </summary>
    public class linpoint
    {
        public float point_x;
        public float point_y;

        public linpoint(float x, float y)
        {
            point_x = x;
            point_y = y;
        }
    }
}
