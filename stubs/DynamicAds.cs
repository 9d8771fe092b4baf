// Stand-in for the advert service: it shows no advert.
public static class DynamicAds
{
	public static void refreshAdvert() { }
}
