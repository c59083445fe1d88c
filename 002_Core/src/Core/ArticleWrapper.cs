/*
 * Keeps the placement item given to its constructor; ToString adds nothing and returns the default
 * object text.
 */
namespace Core
{
    internal class ArticleWrapper
    {
        private IPlacementItem item;

        public ArticleWrapper(IPlacementItem item)
        {
            this.item = item;
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }
}
