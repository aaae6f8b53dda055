/*
 * Stand-in for the help registration utility InnovaHxReg.exe, which can't be had here.
 * It keeps the registrations in InnovaHxReg.txt in the current folder, one line a registration:
 * the arguments after /R or /U, joined by spaces. /R adds the line once; /U removes it.
 * No /R or /U first, or a /U for a line that isn't there, prints a message on stderr and exits
 * non-zero.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define STORE "InnovaHxReg.txt"

int main(int argc, char **argv)
{
    char entry[4096] = "", line[4096];
    char *kept = NULL;
    size_t size = 0;
    int i, found = 0, remove;
    FILE *store, *memory;

    if (argc < 2 || (strcmp(argv[1], "/R") != 0 && strcmp(argv[1], "/U") != 0))
    {
        fprintf(stderr, "InnovaHxReg: the first argument must be /R or /U\n");
        return 1;
    }
    remove = argv[1][1] == 'U';
    for (i = 2; i < argc; i++)
    {
        if (i > 2)
            strncat(entry, " ", sizeof entry - strlen(entry) - 1);
        strncat(entry, argv[i], sizeof entry - strlen(entry) - 1);
    }

    memory = open_memstream(&kept, &size);
    if ((store = fopen(STORE, "r")) != NULL)
    {
        while (fgets(line, sizeof line, store) != NULL)
        {
            line[strcspn(line, "\n")] = '\0';
            if (strcmp(line, entry) == 0)
            {
                found = 1;
                if (remove)
                    continue;
            }
            fprintf(memory, "%s\n", line);
        }
        fclose(store);
    }
    if (remove && !found)
    {
        fprintf(stderr, "InnovaHxReg: not registered: %s\n", entry);
        return 2;
    }
    if (!found)
        fprintf(memory, "%s\n", entry);
    fclose(memory);

    if ((store = fopen(STORE, "w")) == NULL)
    {
        perror("InnovaHxReg: " STORE);
        return 3;
    }
    fputs(kept, store);
    fclose(store);
    free(kept);
    return 0;
}
