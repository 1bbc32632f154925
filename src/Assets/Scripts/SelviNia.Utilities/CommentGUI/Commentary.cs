/*
 * Empty MonoBehaviour component with no fields or behavior of its own.
 */
using UnityEngine;

namespace SelviNia.Utilities
{
    public class Commentary: MonoBehaviour
    {
    }
}
