# Stand-in for the RVC folder's program of this name: prints its name and arguments, then runs until closed.
import sys
import time

print(" ".join(sys.argv), flush=True)
while True:
    time.sleep(1)
