// Stand-in for the Chartboost ad SDK: no ad is ever shown, so no impression is visible unless a test sets one.
namespace ChartboostSDK {
	public class Chartboost {
		public static bool impressionVisible;
		public static bool isImpressionVisible() => impressionVisible;
	}
}
