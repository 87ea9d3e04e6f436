/*
 * Plays short console beeps for register events. Each method calls Console.Beep with a fixed
 * frequency in hertz and duration in milliseconds, and item acceptance and Po success share one
 * tone.
 */
using System;

namespace ChaChing010POS
{
    class Sounds
    {
        public Sounds()
        {

        }

        public void soundErrorBeep()
        {
            Console.Beep(1200, 450);
        }

        public void soundItemAcceptance()
        {
            Console.Beep(1000, 80);
        }

        public void soundAddPoSuccess()
        {
            Console.Beep(1000, 80);
        }

        public void soundItemDeletion()
        {
            Console.Beep(800, 50);
        }

        public void soundAddPoInitiating()
        {
            Console.Beep(500, 60);
        }
    }
}
