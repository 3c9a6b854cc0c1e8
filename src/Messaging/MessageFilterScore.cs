/*
 * Plain object holding a filter's name, numeric score, result text and short description, with no
 * database attributes.
 */
namespace TorroZo.Common.Messaging
{
    public class MessageFilterScore
    {
        // Summary:
        //     Filter name
        public string Name { get; set; }

        // Summary:
        //     Filter score
        public decimal Score { get; set; }


        // Summary:
        //     Result
        public string Result { get; set; }

        // Summary:
        //     Filter description
        public string ShortDescription{ get; set; }

        /// <summary>
        /// Only name and score must be given; result and shortDescription default to null when
        /// omitted.
        /// </summary>
        public MessageFilterScore(string name, decimal score, string result = null, string shortDescription= null)
        {
            Name = name;
            Score = score;
            Result = result;
            ShortDescription = shortDescription;
        }
    }
}
