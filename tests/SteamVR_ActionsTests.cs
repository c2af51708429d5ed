/*
 * Uses xUnit to check what SteamVR_Actions.PreInitialize leaves in SteamVR_Input's static arrays
 * and dictionaries. The checks cover one default set, fourteen actions with fixed kinds and paths
 * in order, and the typed subsets. They also cover the copies SteamVR_Actions hands out, path
 * lookup after a repeated call, and set membership by path prefix. kinds and names are parallel
 * arrays indexed by an action's position, and PathOf turns a position into its expected path.
 */
using System;
using System.Linq;
using Xunit;

// Every test goes through SteamVR_Input's static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Valve.VR.Tests
{
    public class SteamVR_ActionsTests
    {
        /// <summary>
        /// Position 13 is the only output kind here, and every other position is an input.
        /// </summary>
        private static readonly Type[] kinds = new Type[]
        {
            typeof(SteamVR_Action_Boolean), typeof(SteamVR_Action_Boolean), typeof(SteamVR_Action_Boolean), typeof(SteamVR_Action_Boolean),
            typeof(SteamVR_Action_Pose), typeof(SteamVR_Action_Skeleton), typeof(SteamVR_Action_Skeleton), typeof(SteamVR_Action_Single),
            typeof(SteamVR_Action_Boolean), typeof(SteamVR_Action_Boolean), typeof(SteamVR_Action_Boolean), typeof(SteamVR_Action_Boolean),
            typeof(SteamVR_Action_Boolean), typeof(SteamVR_Action_Vibration)
        };

        private static readonly string[] names = new string[]
        {
            "InteractUI", "Teleport", "GrabPinch", "GrabGrip", "Pose", "SkeletonLeftHand", "SkeletonRightHand",
            "Squeeze", "HeadsetOnHead", "SnapTurnLeft", "SnapTurnRight", "Menu", "Help", "Haptic"
        };

        /// <summary>
        /// Only index 13, Haptic, sits under out/; for example, index 1 gives
        /// /actions/default/in/Teleport.
        /// </summary>
        private static string PathOf(int index)
        {
            return "/actions/default/" + (index == 13 ? "out/" : "in/") + names[index];
        }

        [Fact]
        public void PreInitializeRegistersTheSetAndItsActions()
        {
            SteamVR_Actions.PreInitialize();

            SteamVR_ActionSet actionSet = Assert.Single(SteamVR_Input.actionSets);
            Assert.IsType<SteamVR_Input_ActionSet_default>(actionSet);
            Assert.Equal("/actions/default", actionSet.path);
            Assert.Equal(kinds, SteamVR_Input.actions.Select(action => action.GetType()));
            Assert.Equal(Enumerable.Range(0, names.Length).Select(PathOf), SteamVR_Input.actions.Select(action => action.path));

            // These counts follow from kinds: 13 inputs and 1 output, 9 booleans, and 10 inputs
            // that are neither pose nor skeleton, which is 13 less one pose and two skeletons.
            Assert.Equal(13, SteamVR_Input.actionsIn.Length);
            Assert.All(SteamVR_Input.actionsIn, action => Assert.Contains("/in/", ((SteamVR_Action)action).path));
            Assert.Equal("/actions/default/out/Haptic", ((SteamVR_Action)Assert.Single(SteamVR_Input.actionsOut)).path);
            Assert.Single(SteamVR_Input.actionsVibration);
            Assert.Single(SteamVR_Input.actionsPose);
            Assert.Equal(9, SteamVR_Input.actionsBoolean.Length);
            Assert.Single(SteamVR_Input.actionsSingle);
            Assert.Empty(SteamVR_Input.actionsVector2);
            Assert.Empty(SteamVR_Input.actionsVector3);
            Assert.Equal(2, SteamVR_Input.actionsSkeleton.Length);
            Assert.Equal(10, SteamVR_Input.actionsNonPoseNonSkeletonIn.Length);

            Assert.Equal("/actions/default", SteamVR_Actions._default.path);
            // Each read of _default yields a distinct object, and default_Teleport carries the
            // path of position 1 without being that registered instance.
            Assert.NotSame(SteamVR_Actions._default, SteamVR_Actions._default);
            SteamVR_Action_Boolean teleport = SteamVR_Actions.default_Teleport;
            Assert.Equal("/actions/default/in/Teleport", teleport.path);
            Assert.NotSame(SteamVR_Input.actions[1], teleport);
            Assert.Equal("/actions/default/out/Haptic", SteamVR_Actions.default_Haptic.path);
        }

        [Fact]
        public void SetsAndActionsAreFoundByPath()
        {
            SteamVR_Actions.PreInitialize();
            // The second call must neither throw nor change the lookups checked below.
            SteamVR_Actions.PreInitialize();

            Assert.IsType<SteamVR_Input_ActionSet_default>(SteamVR_Input.actionSetsByPath["/actions/default"]);
            Assert.Equal(14, SteamVR_Input.actionsByPath.Count);
            for (int index = 0; index < names.Length; index++)
            {
                Assert.IsType(kinds[index], SteamVR_Input.actionsByPath[PathOf(index)]);
            }
            Assert.False(SteamVR_Input.actionsByPath.ContainsKey("/actions/default/in/Jump"));
            Assert.False(SteamVR_Input.actionSetsByPath.ContainsKey("/actions/other"));
        }

        [Fact]
        public void EachSetHoldsTheActionsUnderItsPath()
        {
            SteamVR_Actions.PreInitialize();

            // _default is a fresh copy, yet it shows the filled list, because copies share the
            // list object.
            Assert.Equal(Enumerable.Range(0, names.Length).Select(PathOf), SteamVR_Actions._default.actions.Select(action => action.path));

            // /actions/defaults shares the text of /actions/default but not the prefix
            // /actions/default/, so after the refill the set still holds 14 actions.
            SteamVR_Action other = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/defaults/in/Jump");
            SteamVR_Input.actions = SteamVR_Input.actions.Append(other).ToArray();
            SteamVR_Input.PreinitializeFinishActionSets();
            Assert.Equal(14, SteamVR_Actions._default.actions.Count);
        }
    }
}
