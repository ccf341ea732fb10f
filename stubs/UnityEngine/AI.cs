// Stand-in for Unity's NavMeshAgent (a plain stand-in, not a rebuild of the engine): there is no
// navmesh, so each frame the agent moves its object straight toward the destination at its speed.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public Vector3 destination;
        bool hasDestination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasDestination = true;
            return true;
        }

        internal override void EngineUpdate()
        {
            Vector3 toGo = destination - transform.position;
            float distance = Vector3.Distance(destination, transform.position);
            float step = speed * Time.deltaTime;
            if (hasDestination && distance > 0)
            {
                transform.position += distance <= step ? toGo : toGo * (step / distance);
            }
        }
    }
}
