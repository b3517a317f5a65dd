/// <summary>
/// Fresher guide stages started by a type, cast to int for FresherGuide.
/// </summary>
public enum GuideType
{
    Second = 12,
}
