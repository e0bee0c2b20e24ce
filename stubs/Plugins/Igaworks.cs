// Stand-in for the IGAWorks (AdBrix) analytics plugin (an analytics service, not rebuilt): each
// call is a console line.
using UnityEngine;

namespace IgaworksUnityAOS
{
	public static class IgaworksUnityPluginAOS
	{
		public static void InitPlugin()
		{
			Debug.Log("[AdBrix] InitPlugin");
		}

		public static class Common
		{
			public static void startApplication()
			{
				Debug.Log("[AdBrix] startApplication");
			}

			public static void startSession()
			{
				Debug.Log("[AdBrix] startSession");
			}

			public static void endSession()
			{
				Debug.Log("[AdBrix] endSession");
			}
		}
	}
}
