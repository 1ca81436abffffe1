/*
 * Holds a score id, a point value and an email address, all settable and all filled together by
 * the constructor.
 */
namespace DaldaZa
{
    public class ScoreController
    {
        public ScoreController(int scoreId, int scorePoint, string emailAddress)
        {
            this.scoreId = scoreId;
            this.scorePoint = scorePoint;
            this.emailAddress = emailAddress;
        }
        public int scoreId { get; set; }
        public int scorePoint { get; set; }
        public string emailAddress { get; set; }
    }
}
