// Stand-in for the Final IK asset package (RootMotion.FinalIK): a plain replacement that solves no
// IK; OffsetPose keeps the weight it was last applied with, for the host to show.
using UnityEngine;

namespace RootMotion.FinalIK
{
    public class IKSolverFullBodyBiped
    {
    }

    public class FullBodyBipedIK : MonoBehaviour
    {
        public IKSolverFullBodyBiped solver = new IKSolverFullBodyBiped();
    }

    public class OffsetPose : MonoBehaviour
    {
        public float appliedWeight;

        public void Apply(IKSolverFullBodyBiped solver, float weight, Quaternion rotation) => appliedWeight = weight;
    }

    public class InteractionObject : MonoBehaviour
    {
    }

    public class InteractionSystem : MonoBehaviour
    {
    }
}
