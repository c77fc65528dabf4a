/*
 * Declares an empty subclass of AbstractNativeAd that adds no behaviour.
 */
using UnityEngine;

public class FacebookNativeAd : AbstractNativeAd
{
}
