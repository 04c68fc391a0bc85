/*
 * Kind of POS trade; SelfWeight is its only value and the one Background.SetBackground checks for.
 */
namespace MILELOR.Cloud.POS.Model
{
    public enum PosTrade
    {
        SelfWeight
    }
}
