// Stands in for Aspose.Words.Replacing (IReplacingCallback, ReplaceAction, ReplacingArgs), used by
// Range.Replace of the Aspose.Words stand-in.
using System.Text.RegularExpressions;

namespace Aspose.Words.Replacing
{
    public interface IReplacingCallback
    {
        ReplaceAction Replacing(ReplacingArgs args);
    }

    public enum ReplaceAction
    {
        Replace,
        Skip,
        Stop
    }

    public class ReplacingArgs
    {
        internal ReplacingArgs(Match match, Node matchNode, int matchOffset)
        {
            Match = match;
            MatchNode = matchNode;
            MatchOffset = matchOffset;
            Replacement = "";
        }

        public Match Match { get; }

        /// <summary>
        /// The run where the match starts.
        /// </summary>
        public Node MatchNode { get; }

        /// <summary>
        /// Where the match starts in the text of MatchNode.
        /// </summary>
        public int MatchOffset { get; }

        /// <summary>
        /// The text put in place of the match when the callback answers Replace.
        /// </summary>
        public string Replacement { get; set; }
    }
}
