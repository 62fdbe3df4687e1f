// Stand-in for the Chartboost SDK: CBMessages only names the namespace in a `using`.
namespace ChartboostSDK { internal class Chartboost { } }
