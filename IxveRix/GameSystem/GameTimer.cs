/*
 * Adds time on each Update, scaled by the direction set at construction, so a negative direction
 * counts down; the total never goes below zero, and Pause stops it until Resume.
 */
namespace IxveRix.GameSystem
{
    public struct GameTimer
    {
        float direction;

        float currentTime;
        public float CurrentTime
        {
            get { return currentTime; }
            set
            {
                currentTime = value;
                if (currentTime < 0)
                {
                    currentTime = 0;
                }
            }
        }

        bool paused;

        public GameTimer(float direction)
        {
            this.direction = direction;
            currentTime = 0;
            paused = false;
        }

        public void Pause()
        {
            paused = true;
        }

        public void Resume()
        {
            paused = false;
        }

        public void Update(float dt)
        {
            if (!paused)
            {
                // Example: with direction -1, currentTime 0.3 and dt 0.5, the sum is -0.2, which
                // is clamped to 0.
                currentTime += direction * dt;
                if (currentTime < 0)
                {
                    currentTime = 0;
                }
            }
        }
    }
}
