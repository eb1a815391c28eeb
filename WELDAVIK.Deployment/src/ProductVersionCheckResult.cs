/*
 * Outcomes of ProductVersionChecker.Check, from success to each failing step.
 */
namespace WELDAVIK.Deployment
{
    public enum ProductVersionCheckResult
    {
        OK,
        SignFail,
        ErrorProductCode,
        XmlError,
        Unknown,
        PublicRSAKeyError
    }
}
