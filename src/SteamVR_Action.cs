/*
 * Defines the action kinds: an abstract base that holds only a path, two empty marker interfaces
 * that split input kinds from output ones, and one subclass per kind, six of them inputs and one a
 * vibration output. Create builds an action of a chosen kind with its path set, and GetCopy
 * returns a shallow clone.
 */
namespace Valve.VR
{
    public interface ISteamVR_Action_In
    {
    }

    public interface ISteamVR_Action_Out
    {
    }

    public abstract class SteamVR_Action
    {
        public string path;

        public static CreateType Create<CreateType>(string newActionPath) where CreateType : SteamVR_Action, new()
        {
            // The new() constraint lets the generic method build the concrete kind, and the path
            // is set after its parameterless constructor has run.
            CreateType action = new CreateType();
            action.path = newActionPath;
            return action;
        }

        /// <summary>
        /// A new object with the same path, sharing what this one holds.
        /// </summary>
        public CreateType GetCopy<CreateType>() where CreateType : SteamVR_Action
        {
            // The cast throws InvalidCastException if CreateType is neither the runtime type nor
            // one of its bases.
            return (CreateType)MemberwiseClone();
        }
    }

    public class SteamVR_Action_Boolean : SteamVR_Action, ISteamVR_Action_In
    {
    }

    public class SteamVR_Action_Single : SteamVR_Action, ISteamVR_Action_In
    {
    }

    public class SteamVR_Action_Vector2 : SteamVR_Action, ISteamVR_Action_In
    {
    }

    public class SteamVR_Action_Vector3 : SteamVR_Action, ISteamVR_Action_In
    {
    }

    public class SteamVR_Action_Pose : SteamVR_Action, ISteamVR_Action_In
    {
    }

    public class SteamVR_Action_Skeleton : SteamVR_Action, ISteamVR_Action_In
    {
    }

    public class SteamVR_Action_Vibration : SteamVR_Action, ISteamVR_Action_Out
    {
    }
}
