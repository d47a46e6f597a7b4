/*
 * Numbers four kinds of publish action from one, so zero names none.
 */
using Crestron.SimplSharp;                          	// For Basic SIMPL# Classes

namespace WelnoVan
{
	internal enum FenlanixPublishType
	{
        ChangeGain = 1,
        MuteControl = 2,
        SlideWrite = 3,
        TalkControl = 4
	}
}
