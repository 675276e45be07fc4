/*
 * Issues increasing ids through Interlocked.Increment; with the default constructor the first Next
 * returns 1.
 */
using System.Threading;

namespace Raldatro.EquipmentCommand
{
    public class IdGenerator
    {
        private long Store;

        public IdGenerator()
        {
            Store = 0;
        }

        public IdGenerator(long start)
        {
            // Stores start - 1 so that the first Next returns start; for example, 100 gives 100.
            Store = start - 1;
        }

        public long Next()
        {
            return Interlocked.Increment(ref Store);
        }

        public long NextTwoBt()
        {
            // Once the counter reaches 65530 it resets to 0, so the next value is 1.
            if (Store >= 65530)
                Interlocked.Exchange(ref Store, 0);

            return Interlocked.Increment(ref Store);
        }


    }
}
