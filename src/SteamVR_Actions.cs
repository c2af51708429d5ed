/*
 * Registers one SteamVR action set and fourteen actions by their string paths, and hands the
 * resulting objects to SteamVR_Input. PreInitialize is the single entry point and fixes the order
 * of work. First it creates the set and publishes it, then it creates every action and sorts them
 * into typed arrays on SteamVR_Input. SteamVR_Input's own preinitialize steps run between and
 * after these stages. Each public property reads a private static field through GetCopy, so the
 * fields must be filled by PreInitialize before any property is read.
 */
using UnityEngine;
using Valve.VR;

namespace Valve.VR
{
    /// <summary>
    /// The class holds only static state, so all callers share one registration of the set and the
    /// actions.
    /// </summary>
    public class SteamVR_Actions
    {

        // action set default ----------------------------------

        private static SteamVR_Input_ActionSet_default p__default;

        /// <summary>
        /// Returns the result of GetCopy on the stored set rather than the field itself, and reads
        /// the field, so it depends on StartPreInitActionSets having run.
        /// </summary>
        public static SteamVR_Input_ActionSet_default _default { get { return p__default.GetCopy<SteamVR_Input_ActionSet_default>(); } }
        private static void StartPreInitActionSets()
        {
            // The set path "/actions/default" is the prefix of every action path created in
            // PreInitActions.
            p__default = SteamVR_ActionSet.Create<SteamVR_Input_ActionSet_default>("/actions/default");
            // Reads through the _default property, so it must come after the assignment above,
            // which fills the field that property reads.
            SteamVR_Input.actionSets = new SteamVR_ActionSet[] { _default };
        }

        // action default InteractUI ----------------------------------

        private static SteamVR_Action_Boolean p_default_InteractUI;

        /// <summary>
        /// Like every action property below, this reads a field that is null until PreInitActions
        /// runs.
        /// </summary>
        public static SteamVR_Action_Boolean default_InteractUI { get { return p_default_InteractUI.GetCopy<SteamVR_Action_Boolean>(); } }

        // action default Teleport ----------------------------------

        private static SteamVR_Action_Boolean p_default_Teleport;

        public static SteamVR_Action_Boolean default_Teleport { get { return p_default_Teleport.GetCopy<SteamVR_Action_Boolean>(); } }

        // action default GrabPinch ----------------------------------

        private static SteamVR_Action_Boolean p_default_GrabPinch;

        public static SteamVR_Action_Boolean default_GrabPinch { get { return p_default_GrabPinch.GetCopy<SteamVR_Action_Boolean>(); } }

        // action default GrabGrip ----------------------------------

        private static SteamVR_Action_Boolean p_default_GrabGrip;

        public static SteamVR_Action_Boolean default_GrabGrip { get { return p_default_GrabGrip.GetCopy<SteamVR_Action_Boolean>(); } }

        // action default Pose ----------------------------------

        private static SteamVR_Action_Pose p_default_Pose;

        /// <summary>
        /// The only pose action; it is listed in actionsPose and kept out of
        /// actionsNonPoseNonSkeletonIn.
        /// </summary>
        public static SteamVR_Action_Pose default_Pose { get { return p_default_Pose.GetCopy<SteamVR_Action_Pose>(); } }

        // action default SkeletonLeftHand ----------------------------------

        private static SteamVR_Action_Skeleton p_default_SkeletonLeftHand;

        public static SteamVR_Action_Skeleton default_SkeletonLeftHand { get { return p_default_SkeletonLeftHand.GetCopy<SteamVR_Action_Skeleton>(); } }

        // action default SkeletonRightHand ----------------------------------

        private static SteamVR_Action_Skeleton p_default_SkeletonRightHand;

        public static SteamVR_Action_Skeleton default_SkeletonRightHand { get { return p_default_SkeletonRightHand.GetCopy<SteamVR_Action_Skeleton>(); } }

        // action default Squeeze ----------------------------------

        private static SteamVR_Action_Single p_default_Squeeze;

        public static SteamVR_Action_Single default_Squeeze { get { return p_default_Squeeze.GetCopy<SteamVR_Action_Single>(); } }

        // action default HeadsetOnHead ----------------------------------

        private static SteamVR_Action_Boolean p_default_HeadsetOnHead;

        public static SteamVR_Action_Boolean default_HeadsetOnHead { get { return p_default_HeadsetOnHead.GetCopy<SteamVR_Action_Boolean>(); } }

        // action default SnapTurnLeft ----------------------------------

        private static SteamVR_Action_Boolean p_default_SnapTurnLeft;

        public static SteamVR_Action_Boolean default_SnapTurnLeft { get { return p_default_SnapTurnLeft.GetCopy<SteamVR_Action_Boolean>(); } }

        // action default SnapTurnRight ----------------------------------

        private static SteamVR_Action_Boolean p_default_SnapTurnRight;

        public static SteamVR_Action_Boolean default_SnapTurnRight { get { return p_default_SnapTurnRight.GetCopy<SteamVR_Action_Boolean>(); } }

        // action default Menu ----------------------------------

        private static SteamVR_Action_Boolean p_default_Menu;

        public static SteamVR_Action_Boolean default_Menu { get { return p_default_Menu.GetCopy<SteamVR_Action_Boolean>(); } }

        // action default Help ----------------------------------

        private static SteamVR_Action_Boolean p_default_Help;

        public static SteamVR_Action_Boolean default_Help { get { return p_default_Help.GetCopy<SteamVR_Action_Boolean>(); } }

        // action default Haptic ----------------------------------

        private static SteamVR_Action_Vibration p_default_Haptic;

        /// <summary>
        /// The only output action, so it is absent from actionsIn and alone in actionsOut and
        /// actionsVibration.
        /// </summary>
        public static SteamVR_Action_Vibration default_Haptic { get { return p_default_Haptic.GetCopy<SteamVR_Action_Vibration>(); } }

        /// <summary>
        /// Builds each array through the public properties, so it relies on PreInitActions having
        /// filled every field first.
        /// </summary>
        private static void InitializeActionArrays()
        {
            // The full list has all fourteen actions, inputs and output alike.
            SteamVR_Input.actions = new SteamVR_Action[] { default_InteractUI, default_Teleport, default_GrabPinch, default_GrabGrip, default_Pose, default_SkeletonLeftHand, default_SkeletonRightHand, default_Squeeze, default_HeadsetOnHead, default_SnapTurnLeft, default_SnapTurnRight, default_Menu, default_Help, default_Haptic };
            // The thirteen input actions, which is the full list minus Haptic.
            SteamVR_Input.actionsIn = new ISteamVR_Action_In[] { default_InteractUI, default_Teleport, default_GrabPinch, default_GrabGrip, default_Pose, default_SkeletonLeftHand, default_SkeletonRightHand, default_Squeeze, default_HeadsetOnHead, default_SnapTurnLeft, default_SnapTurnRight, default_Menu, default_Help };
            SteamVR_Input.actionsOut = new ISteamVR_Action_Out[] { default_Haptic };

            SteamVR_Input.actionsVibration = new SteamVR_Action_Vibration[] { default_Haptic };
            SteamVR_Input.actionsPose = new SteamVR_Action_Pose[] { default_Pose };
            // Nine boolean actions: every input except Pose, the two skeletons and Squeeze.
            SteamVR_Input.actionsBoolean = new SteamVR_Action_Boolean[] { default_InteractUI, default_Teleport, default_GrabPinch, default_GrabGrip, default_HeadsetOnHead, default_SnapTurnLeft, default_SnapTurnRight, default_Menu, default_Help };
            SteamVR_Input.actionsSingle = new SteamVR_Action_Single[] { default_Squeeze };
            // The Vector2 and Vector3 arrays are empty rather than null, so code iterating them
            // simply sees zero entries.
            SteamVR_Input.actionsVector2 = new SteamVR_Action_Vector2[] { };
            SteamVR_Input.actionsVector3 = new SteamVR_Action_Vector3[] { };
            SteamVR_Input.actionsSkeleton = new SteamVR_Action_Skeleton[] { default_SkeletonLeftHand, default_SkeletonRightHand };
            // Ten entries: the thirteen inputs minus Pose and the two skeleton actions. Squeeze
            // stays in this list.
            SteamVR_Input.actionsNonPoseNonSkeletonIn = new ISteamVR_Action_In[] { default_InteractUI, default_Teleport, default_GrabPinch, default_GrabGrip, default_Squeeze, default_HeadsetOnHead, default_SnapTurnLeft, default_SnapTurnRight, default_Menu, default_Help };
        }

        /// <summary>
        /// Paths under "/in/" create input actions and the one path under "/out/" creates the
        /// output action. Each path's type argument decides which typed arrays the action joins
        /// later.
        /// </summary>
        private static void PreInitActions()
        {
            p_default_InteractUI = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/InteractUI");
            p_default_Teleport = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/Teleport");
            p_default_GrabPinch = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/GrabPinch");
            p_default_GrabGrip = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/GrabGrip");
            p_default_Pose = SteamVR_Action.Create<SteamVR_Action_Pose>("/actions/default/in/Pose");
            p_default_SkeletonLeftHand = SteamVR_Action.Create<SteamVR_Action_Skeleton>("/actions/default/in/SkeletonLeftHand");
            p_default_SkeletonRightHand = SteamVR_Action.Create<SteamVR_Action_Skeleton>("/actions/default/in/SkeletonRightHand");
            p_default_Squeeze = SteamVR_Action.Create<SteamVR_Action_Single>("/actions/default/in/Squeeze");
            p_default_HeadsetOnHead = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/HeadsetOnHead");
            p_default_SnapTurnLeft = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/SnapTurnLeft");
            p_default_SnapTurnRight = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/SnapTurnRight");
            p_default_Menu = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/Menu");
            p_default_Help = SteamVR_Action.Create<SteamVR_Action_Boolean>("/actions/default/in/Help");
            p_default_Haptic = SteamVR_Action.Create<SteamVR_Action_Vibration>("/actions/default/out/Haptic");
        }

        /// <summary>
        /// The order matters. The set is published before its dictionaries are prepared, and
        /// actions are created before the arrays that read them.
        /// </summary>
        public static void PreInitialize()
        {
            StartPreInitActionSets();
            // Runs once SteamVR_Input.actionSets has been assigned and before any action exists.
            SteamVR_Input.PreinitializeActionSetDictionaries();

            PreInitActions();
            // Must follow PreInitActions, because the arrays are built from the properties those
            // fields back.
            InitializeActionArrays();
            // Comes after the arrays are assigned, so SteamVR_Input's action dictionaries are
            // prepared once every action is registered.
            SteamVR_Input.PreinitializeActionDictionaries();
            // The last step, run only after both the set and its actions are in place.
            SteamVR_Input.PreinitializeFinishActionSets();
        }
    }
}
