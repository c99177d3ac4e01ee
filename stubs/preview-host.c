/* Stand-in for the preview pane of the Windows Screen Saver Settings dialog: opens a small plain
 * X window, runs the command it is given with "/p <that window's id>" appended, and ends when
 * that command ends, with its exit status.
 * Use: preview-host mono ObtaVel.exe */
#include <X11/Xlib.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/wait.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    if (argc < 2) {
        fprintf(stderr, "usage: %s command [argument ...]\n", argv[0]);
        return 2;
    }
    Display *display = XOpenDisplay(NULL);
    if (display == NULL) {
        fprintf(stderr, "%s: cannot open the display\n", argv[0]);
        return 1;
    }
    Window pane = XCreateSimpleWindow(display, DefaultRootWindow(display), 40, 40, 320, 240, 1,
                                      BlackPixel(display, DefaultScreen(display)),
                                      WhitePixel(display, DefaultScreen(display)));
    XMapWindow(display, pane);
    XSync(display, False);

    char id[32];
    snprintf(id, sizeof id, "%lu", (unsigned long)pane);
    char **command = calloc(argc + 2, sizeof *command);
    for (int i = 1; i < argc; i++)
        command[i - 1] = argv[i];
    command[argc - 1] = "/p";
    command[argc] = id;

    pid_t child = fork();
    if (child == 0) {
        close(ConnectionNumber(display));
        execvp(command[0], command);
        perror(command[0]);
        _exit(127);
    }
    int status;
    if (child < 0 || waitpid(child, &status, 0) < 0)
        return 1;
    XCloseDisplay(display);
    return WIFEXITED(status) ? WEXITSTATUS(status) : 1;
}
