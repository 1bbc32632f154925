using UnityEngine;
namespace SelviNia.Utilities
{
    public class CommentaryPreset: ScriptableObject
    {
        [SerializeField] public Comment[] comments;
        public Comment[] Comments { get; set; }

        public CommentaryPreset(Comment[] comments)
        {
            Comments = comments;
        }
    }
}
