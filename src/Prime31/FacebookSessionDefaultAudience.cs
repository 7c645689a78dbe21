/*
 * Default audience choices for a Facebook session, numbered None 0 through Everyone 3.
 */
namespace Prime31
{
    public enum FacebookSessionDefaultAudience
    {
        None,
        OnlyMe,
        Friends,
        Everyone
    }
}
