/*
 * Callback contract for a video ad's three outcomes: completed, cancelled or not ready.
 */
using UnityEngine;

public interface videoAdResponse
{
	void onVideoComplete ();
	void onVideoCancelled ();
	void onVideoNotReady ();
}
