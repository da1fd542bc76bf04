/*
 * Counts tick calls in one-second windows of Environment.TickCount and reports the count from the
 * last finished window. Until the first window ends, GetFrameRate returns 16.
 */
using UnityEngine;

namespace Fps {
	public class Framers {	
		public Framers(){		
		}
	
		private static int lastTick = System.Environment.TickCount;
		private static int lastFrameRate = 16;
		private static int frameRate = 0;
	
		public static void tick(){		
			int thisTick = System.Environment.TickCount;		
			if (thisTick - lastTick >= 1000) {		
				lastFrameRate = frameRate;
				frameRate = 0;
				lastTick = thisTick;
			}		
			frameRate++;
		}
	
		public static int GetFrameRate(){		
			return lastFrameRate;
		}
	}
}
