using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace UndeadVendetta
{
    /// <summary>
    /// A script shown one sentence at a time, each for sentenceTime seconds.
    /// </summary>
    public class Cutscene
    {
        SpriteFont font;
        float sentenceTime;
        Vector2 location;
        List<string> script;
        float timer = 0;

        public int currentSentenceIndex = 0;
        public bool sceneEnded = false;

        public Cutscene(SpriteFont font, float sentenceTime, Vector2 location, List<string> script)
        {
            this.font = font;
            this.sentenceTime = sentenceTime;
            this.location = location;
            this.script = script;
        }

        public void update(GameTime gameTime)
        {
            timer += (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Move on to the next sentence each time the sentence time has passed
            if (timer >= sentenceTime)
            {
                timer -= sentenceTime;
                currentSentenceIndex++;
            }

            if (currentSentenceIndex >= script.Count)
            {
                sceneEnded = true;
            }
        }

        public void draw(SpriteBatch spriteBatch)
        {
            if (!sceneEnded)
            {
                spriteBatch.DrawString(font, script[currentSentenceIndex], location, Color.White);
            }
        }
    }
}
