/* Stand-in for ProcessStarter.dll, a native Windows helper that is not in the tree (used by
 * GUI GUIHelper.StartProcessEx and TMPGEncProvider Connector.StartProcessEx). Built as libProcessStarter.so,
 * which Mono finds for the DllImport name "ProcessStarter.dll" beside the calling assembly.
 * StartProcessHidden starts s_Path with the command line split by the Windows rules (there is no
 * window to hide) and returns 0 or an errno, which ExplainAPIError turns into text. It always waits
 * for the process to end: Mono's Process.WaitForExit does not wait for a process it did not start,
 * so the callers' GetProcessById then finds none and they go on as with an ended process. */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/wait.h>
#include <unistd.h>

/* Splits a Windows command line into argv after argv[0]; returns a malloc'ed array. */
static char **split(const char *path, const char *cmd, char *buf)
{
	char **argv = calloc(strlen(cmd) / 2 + 3, sizeof(char *));
	int argc = 0, quoted = 0;
	argv[argc++] = (char *)path;
	while (*cmd) {
		while (*cmd == ' ' || *cmd == '\t')
			cmd++;
		if (!*cmd)
			break;
		argv[argc++] = buf;
		while (*cmd && (quoted || (*cmd != ' ' && *cmd != '\t'))) {
			int n = 0;
			while (*cmd == '\\') {
				n++;
				cmd++;
			}
			if (*cmd == '"') {
				for (; n > 1; n -= 2)
					*buf++ = '\\';
				if (n)
					*buf++ = '"';
				else
					quoted = !quoted;
				cmd++;
			} else {
				for (; n > 0; n--)
					*buf++ = '\\';
				if (*cmd && (quoted || (*cmd != ' ' && *cmd != '\t')))
					*buf++ = *cmd++;
			}
		}
		*buf++ = 0;
	}
	return argv;
}

int StartProcessHiddenA(const char *s_Path, const char *s_CmdLine, int b_WaitForExit, int *s32_ProcessID, int *s32_ExitCode)
{
	int fds[2], err = 0, status;
	char *buf = malloc(strlen(s_CmdLine) + 1);
	char **argv = split(s_Path, s_CmdLine, buf);
	pid_t pid;

	*s32_ProcessID = 0;
	*s32_ExitCode = 0;
	if (pipe2(fds, O_CLOEXEC)) {
		err = errno;
	} else if ((pid = fork()) < 0) {
		err = errno;
		close(fds[0]);
		close(fds[1]);
	} else if (pid == 0) {
		int fd = open("/dev/null", O_RDONLY);
		dup2(fd, 0);
		execv(s_Path, argv);
		err = errno;
		write(fds[1], &err, sizeof err);
		_exit(127);
	} else {
		close(fds[1]);
		if (read(fds[0], &err, sizeof err) != sizeof err)
			err = 0;
		close(fds[0]);
		*s32_ProcessID = pid;
		waitpid(pid, &status, 0);
		*s32_ExitCode = WIFEXITED(status) ? WEXITSTATUS(status) : -1;
	}
	free(argv);
	free(buf);
	return err;
}

void ExplainAPIErrorA(int s32_ErrorCode, char *s_Buffer, int s32_BufSize)
{
	strncpy(s_Buffer, strerror(s32_ErrorCode), s32_BufSize - 1);
	s_Buffer[s32_BufSize - 1] = 0;
}

/* The W entry points take UTF-16 text; only the Basic Multilingual Plane is converted. */
static char *narrow(const uint16_t *w)
{
	size_t n = 0;
	while (w[n])
		n++;
	char *s = malloc(n * 3 + 1), *p = s;
	for (; *w; w++) {
		if (*w < 0x80) {
			*p++ = (char)*w;
		} else if (*w < 0x800) {
			*p++ = (char)(0xC0 | *w >> 6);
			*p++ = (char)(0x80 | (*w & 0x3F));
		} else {
			*p++ = (char)(0xE0 | *w >> 12);
			*p++ = (char)(0x80 | (*w >> 6 & 0x3F));
			*p++ = (char)(0x80 | (*w & 0x3F));
		}
	}
	*p = 0;
	return s;
}

int StartProcessHiddenW(const uint16_t *s_Path, const uint16_t *s_CmdLine, int b_WaitForExit, int *s32_ProcessID, int *s32_ExitCode)
{
	char *path = narrow(s_Path), *cmd = narrow(s_CmdLine);
	int result = StartProcessHiddenA(path, cmd, b_WaitForExit, s32_ProcessID, s32_ExitCode);
	free(path);
	free(cmd);
	return result;
}

void ExplainAPIErrorW(int s32_ErrorCode, uint16_t *s_Buffer, int s32_BufSize)
{
	const char *s = strerror(s32_ErrorCode);
	int i = 0;
	for (; s[i] && i < s32_BufSize - 1; i++)
		s_Buffer[i] = (unsigned char)s[i];
	s_Buffer[i] = 0;
}
