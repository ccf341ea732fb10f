/*
 * When the Animator leaves a state, this reaches the Move script through Linker and clears its
 * attack and hurt flags.
 */
using UnityEngine;

public class AnimationFinish : StateMachineBehaviour
{
    public Move Script;
    public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        Script = animator.gameObject.GetComponent<Linker>().Euoplocephalus;
        Script.AnimationFinished();
    }
}
