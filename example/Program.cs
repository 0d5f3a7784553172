// The start: does Unity's part on load and no more, with the Steam stand-in's client running.
using System.Linq;
using System.Reflection;
using Platform;
using Steamworks;
using UnityEngine;

// The shown tests expect provider calls to change nothing while the client is invalid.
SteamClient.IsValid = true;
BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
foreach (MethodInfo method in typeof(SteamAchievementProvider).Assembly.GetTypes().SelectMany(type => type.GetMethods(flags)))
{
    // Each marked method is called with no target and no arguments, so it must be static and
    // parameterless.
    if (method.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute))) method.Invoke(null, null);
}
