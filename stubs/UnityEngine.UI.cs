// Stand-in for Unity's UI namespace, named by InitializeVungle.
namespace UnityEngine.UI { }
