/* winmm.c - a stand-in for winmm's sndPlaySoundA, for Mono on Linux.
 * Mono loads this as libwinmm.so for [DllImport("winmm.dll")]: a plain sound
 * device stand-in that takes the sound bytes and plays nothing.
 * Build: gcc -shared -fPIC -Wall -o libwinmm.so winmm.c */
int sndPlaySoundA(const void *data, int flags)
{
    (void)data; (void)flags;
    return 1;
}
