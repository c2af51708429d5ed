/*
 * Prints what SteamVR_Actions.PreInitialize registers: the default set's type, path and action
 * count, then every registered action, then, for each command-line argument, whether it is the
 * path of a set, of an action or of neither.
 */
using System;
using Valve.VR;

namespace Example
{
    /// <summary>
    /// Does the engine's part: calls PreInitialize as the game starts, then shows what it registered.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            SteamVR_Actions.PreInitialize();

            SteamVR_ActionSet actionSet = SteamVR_Actions._default;
            // The count comes from the set's actions list, which holds only the actions whose path
            // lies under the set's path.
            Console.WriteLine("set " + actionSet.GetType().Name + " " + actionSet.path + " (" + actionSet.actions.Count + " actions)");
            foreach (SteamVR_Action action in SteamVR_Input.actions)
            {
                Console.WriteLine("  " + action.GetType().Name + " " + action.path);
            }

            foreach (string path in args)
            {
                SteamVR_ActionSet foundSet;
                SteamVR_Action foundAction;
                // Set paths are looked up first, so a string that is a key in both dictionaries is
                // reported as a set.
                if (SteamVR_Input.actionSetsByPath.TryGetValue(path, out foundSet))
                {
                    Console.WriteLine(path + ": set " + foundSet.GetType().Name);
                }
                else if (SteamVR_Input.actionsByPath.TryGetValue(path, out foundAction))
                {
                    Console.WriteLine(path + ": action " + foundAction.GetType().Name);
                }
                else
                {
                    Console.WriteLine(path + ": nothing there");
                }
            }
        }
    }
}
