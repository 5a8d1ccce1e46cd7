// A small working replacement for the iTween library, which no registry serves: FadeTo and MoveTo
// set their end value at once instead of tweening over the time given.
using UnityEngine;

public class iTween
{
    /// <summary>
    /// Sets the alpha of the SpriteRenderer colour of the object and of its children.
    /// </summary>
    public static void FadeTo(GameObject target, float alpha, float time)
    {
        SpriteRenderer renderer = target.GetComponent<SpriteRenderer>();
        if (renderer != null)
        {
            renderer.color.a = alpha;
        }
        foreach (Transform child in target.transform)
        {
            FadeTo(child.gameObject, alpha, time);
        }
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        target.transform.position = position;
    }
}
