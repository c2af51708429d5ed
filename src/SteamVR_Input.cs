/*
 * Keeps the static registry of action sets and actions and builds lookups from it. The caller
 * assigns actionSets and actions first; the three Preinitialize methods only read those arrays.
 * Two of them build path dictionaries, and the third fills each set's actions list by path prefix.
 * Each dictionary is replaced and each list is cleared on every run, so repeated calls don't pile
 * up entries.
 */
using System.Collections.Generic;

namespace Valve.VR
{
    public class SteamVR_Input
    {
        /// <summary>
        /// These arrays start null, and a Preinitialize method that loops over one still unassigned
        /// throws NullReferenceException.
        /// </summary>
        public static SteamVR_ActionSet[] actionSets;
        public static SteamVR_Action[] actions;
        public static ISteamVR_Action_In[] actionsIn;
        public static ISteamVR_Action_Out[] actionsOut;
        public static SteamVR_Action_Vibration[] actionsVibration;
        public static SteamVR_Action_Pose[] actionsPose;
        public static SteamVR_Action_Boolean[] actionsBoolean;
        public static SteamVR_Action_Single[] actionsSingle;
        public static SteamVR_Action_Vector2[] actionsVector2;
        public static SteamVR_Action_Vector3[] actionsVector3;
        public static SteamVR_Action_Skeleton[] actionsSkeleton;
        public static ISteamVR_Action_In[] actionsNonPoseNonSkeletonIn;

        public static Dictionary<string, SteamVR_ActionSet> actionSetsByPath;
        public static Dictionary<string, SteamVR_Action> actionsByPath;

        public static void PreinitializeActionSetDictionaries()
        {
            actionSetsByPath = new Dictionary<string, SteamVR_ActionSet>();
            foreach (SteamVR_ActionSet actionSet in actionSets)
            {
                // Add throws ArgumentException on a duplicate path, and the dictionary is left
                // partly filled.
                actionSetsByPath.Add(actionSet.path, actionSet);
            }
        }

        public static void PreinitializeActionDictionaries()
        {
            actionsByPath = new Dictionary<string, SteamVR_Action>();
            foreach (SteamVR_Action action in actions)
            {
                // As with sets, a duplicate action path throws ArgumentException partway through.
                actionsByPath.Add(action.path, action);
            }
        }

        /// <summary>
        /// Gives each set the actions whose path lies under its own, in the order of actions.
        /// </summary>
        public static void PreinitializeFinishActionSets()
        {
            foreach (SteamVR_ActionSet actionSet in actionSets)
            {
                // The trailing slash stops a set from taking actions of another set whose path
                // merely begins with the same text: for /actions/default,
                // /actions/default/in/Teleport matches but /actions/defaults/in/Jump does not.
                string pathPrefix = actionSet.path + "/";
                // Clearing first lets the method run again without duplicating entries.
                actionSet.actions.Clear();
                foreach (SteamVR_Action action in actions)
                {
                    if (action.path.StartsWith(pathPrefix))
                    {
                        actionSet.actions.Add(action);
                    }
                }
            }
        }
    }
}
