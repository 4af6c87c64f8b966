/* Stand-in for coredll, the Windows CE kernel: the four calls that LaunchApp makes, on POSIX.
   A process handle is the process id. The program name that LaunchApp builds from the
   assembly's CodeBase ("file:" URI and backslash) is read as this machine's path. */
#include <spawn.h>
#include <stdint.h>
#include <string.h>
#include <sys/wait.h>

extern char **environ;

typedef struct
{
    intptr_t hProcess;
    intptr_t hThread;
    int dwProcessId;
    int dwThreadId;
} ProcessInfo;

static pid_t waited_pid;
static int waited_status;

int CreateProcess(const char *imageName, const char *cmdLine, void *processAttributes,
                  void *threadAttributes, int inheritHandles, int creationFlags,
                  void *environment, void *currentDir, void *startupInfo, ProcessInfo *pi)
{
    char path[4096];
    char *argv[3] = { path, NULL, NULL };
    pid_t pid;
    char *c;

    if (strncmp(imageName, "file:", 5) == 0)
        imageName += 5;
    while (imageName[0] == '/' && imageName[1] == '/')
        imageName++;
    strncpy(path, imageName, sizeof(path) - 1);
    path[sizeof(path) - 1] = '\0';
    for (c = path; *c; c++)
        if (*c == '\\')
            *c = '/';
    if (cmdLine != NULL && *cmdLine)
        argv[1] = (char *)cmdLine;

    if (posix_spawn(&pid, path, NULL, NULL, argv, environ) != 0)
        return 0;
    pi->hProcess = pid;
    pi->hThread = 0;
    pi->dwProcessId = pid;
    pi->dwThreadId = 0;
    return 1;
}

uint32_t WaitForSingleObject(intptr_t handle, uint32_t milliseconds)
{
    int status;

    if (waitpid((pid_t)handle, &status, 0) != (pid_t)handle)
        return 0xFFFFFFFF;
    waited_pid = (pid_t)handle;
    waited_status = status;
    return 0;
}

int GetExitCodeProcess(intptr_t handle, int *exitCode)
{
    if ((pid_t)handle != waited_pid)
        return 0;
    *exitCode = WEXITSTATUS(waited_status);
    return 1;
}

int CloseHandle(intptr_t handle)
{
    return 1;
}
