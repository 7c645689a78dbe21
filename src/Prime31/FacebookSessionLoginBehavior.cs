/*
 * Login behavior choices, numbered SSO_ONLY 0, SSO_WITH_FALLBACK 1 and SUPPRESS_SSO 2.
 */
namespace Prime31
{
    public enum FacebookSessionLoginBehavior
    {
        SSO_ONLY,
        SSO_WITH_FALLBACK,
        SUPPRESS_SSO
    }
}
