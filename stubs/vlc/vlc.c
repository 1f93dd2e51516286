/*
 * Stand-in for the VLC player (stubs/, not the real player): the program only starts VLC with a
 * link and later kills it. This prints the arguments it was started with, appends them as one
 * line to the file named by the VLCLOG environment variable when it is set, and waits until it
 * is killed. Built by the README's commands with: cc -o stubs/vlc/vlc.exe stubs/vlc/vlc.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    const char *log = getenv("VLCLOG");
    FILE *f = log ? fopen(log, "a") : NULL;
    for (int i = 1; i < argc; i++) {
        printf("%s%s", i > 1 ? " " : "", argv[i]);
        if (f)
            fprintf(f, "%s%s", i > 1 ? " " : "", argv[i]);
    }
    printf("\n");
    fflush(stdout);
    if (f) {
        fprintf(f, "\n");
        fclose(f);
    }
    for (;;)
        pause();
}
