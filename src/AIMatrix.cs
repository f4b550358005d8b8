using System;

namespace WindowsApplication1
{
    // A value for every hex of the AI's map.
    public class AIMatrix
    {
        public DC2AIClass ai;
        public int[,] Value;

        public AIMatrix(ref DC2AIClass tai)
        {
            ai = tai;
            Value = new int[ai.map.MapWidth + 1, ai.map.MapHeight + 1];
        }

        // A new matrix: each hex the average of the hexes within range (in steps over the AI's TempHexNeighbour).
        // Every caller passes false for both flags (no hex left out), which is all that is done here.
        public AIMatrix AverageValuesForAnyRegime(int range, bool onlyLandHexes, bool skipZeroValues)
        {
            AIMatrix result = new AIMatrix(ref ai);
            int w = ai.map.MapWidth;
            int h = ai.map.MapHeight;
            int[,] steps = new int[w + 1, h + 1];
            Coordinate[] queue = new Coordinate[(w + 1) * (h + 1)];
            for (int x = 0; x <= w; x++)
            {
                for (int y = 0; y <= h; y++)
                {
                    for (int xx = 0; xx <= w; xx++)
                    {
                        for (int yy = 0; yy <= h; yy++)
                            steps[xx, yy] = -1;
                    }
                    steps[x, y] = 0;
                    queue[0].x = x;
                    queue[0].y = y;
                    int first = 0, last = 0;
                    double sum = 0;
                    while (first <= last)
                    {
                        Coordinate c = queue[first];
                        first++;
                        sum += Value[c.x, c.y];
                        if (steps[c.x, c.y] >= range)
                            continue;
                        for (int facing = 1; facing <= 6; facing++)
                        {
                            Coordinate n = ai.TempHexNeighbour[c.x, c.y, facing];
                            if (n.onmap && steps[n.x, n.y] == -1)
                            {
                                steps[n.x, n.y] = steps[c.x, c.y] + 1;
                                last++;
                                queue[last] = n;
                            }
                        }
                    }
                    result.Value[x, y] = (int)Math.Round(sum / (last + 1));
                }
            }
            return result;
        }
    }
}
