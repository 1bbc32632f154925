/*
 * Asset type storing a serialized array of Comment entries.
 */
using UnityEngine;
namespace SelviNia.Utilities
{
    public class CommentaryPreset: ScriptableObject
    {
        /// <summary>
        /// The property below reads and writes this field directly.
        /// </summary>
        [SerializeField] public Comment[] comments;
        public Comment[] Comments { get => comments; set => comments = value; }

        public CommentaryPreset(Comment[] comments)
        {
            Comments = comments;
        }
    }
}
