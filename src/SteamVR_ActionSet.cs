using System.Collections.Generic;

namespace Valve.VR
{
    public abstract class SteamVR_ActionSet
    {
        public string path;

        /// <summary>
        /// Shared by every copy of the set, so that the actions filled in later show through them all.
        /// </summary>
        public List<SteamVR_Action> actions = new List<SteamVR_Action>();

        public static CreateType Create<CreateType>(string newSetPath) where CreateType : SteamVR_ActionSet, new()
        {
            CreateType actionSet = new CreateType();
            actionSet.path = newSetPath;
            return actionSet;
        }

        /// <summary>
        /// A new object with the same path, sharing what this one holds.
        /// </summary>
        public CreateType GetCopy<CreateType>() where CreateType : SteamVR_ActionSet
        {
            return (CreateType)MemberwiseClone();
        }
    }

    public class SteamVR_Input_ActionSet_default : SteamVR_ActionSet
    {
    }
}
