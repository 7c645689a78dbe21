/// <summary>
/// Banner size choices, numbered from zero in the order listed, so smartBanner is 4.
/// </summary>
public enum AdMobAndroidAd
{
	phone320x50,
	tablet300x250,
	tablet468x60,
	tablet728x90,
	smartBanner
}
