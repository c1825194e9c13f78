/* Stand-in for the second-generation ID card reader's library cardapi2.dll where Windows is not the
   host (built by Province.Game.csproj with gcc into the output folder as libcardapi2.so). No reader
   is attached: the card laid on the reader is the text file CardII.card in the program's folder
   (the folder of this library), one field a line, key=value in UTF-8. The keys are the field names
   of PTCardInfo (PTTypes.cs), and Photo names an image file (absolute, or in the program's folder)
   that a read copies to the photo file asked for. Without the file there is no card on the reader. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define CARD_FILE "CardII.card"

#define PT_OK 0
#define PT_NotFoundCard 10
#define PT_PhotoError 40

/* PTCardInfo of PTTypes.cs: UTF-16 slots, their sizes in characters counting the closing null. */
typedef struct {
    uint16_t Name[16];
    uint16_t Gender[2];
    uint16_t Nation[10];
    uint16_t Birthday[10];
    uint16_t Address[36];
    uint16_t IDCardNo[20];
    uint16_t GrantDepartment[16];
    uint16_t StartDate[10];
    uint16_t ExpiryDate[10];
    uint16_t GenderCode[2];
    uint16_t NationCode[4];
    uint16_t AppendMsg[36];
} PTCardInfo;

#define FIELD(n) { #n, offsetof(PTCardInfo, n), sizeof(((PTCardInfo *)0)->n) / sizeof(uint16_t) }
static const struct { const char *key; size_t offset, size; } fields[] = {
    FIELD(Name), FIELD(Gender), FIELD(Nation), FIELD(Birthday), FIELD(Address), FIELD(IDCardNo),
    FIELD(GrantDepartment), FIELD(StartDate), FIELD(ExpiryDate), FIELD(GenderCode),
    FIELD(NationCode), FIELD(AppendMsg),
};

/* The program's folder, with its closing '/', into dir. */
static void program_folder(char *dir, size_t size)
{
    Dl_info info;
    const char *slash;
    dir[0] = '\0';
    if (dladdr((void *)program_folder, &info) && (slash = strrchr(info.dli_fname, '/')) != NULL)
        snprintf(dir, size, "%.*s", (int)(slash - info.dli_fname) + 1, info.dli_fname);
}

/* UTF-8 text into a slot of size UTF-16 characters, cut to the slot and closed by a null. */
static void put_field(uint16_t *slot, size_t size, const unsigned char *s)
{
    size_t n = 0;
    while (*s) {
        uint32_t c = *s++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more == 3 ? 0x07 : more == 2 ? 0x0F : more == 1 ? 0x1F : 0x7F;
        for (; more > 0 && (*s & 0xC0) == 0x80; more--)
            c = (c << 6) | (*s++ & 0x3F);
        if (c >= 0x10000) {
            if (n + 2 > size - 1)
                break;
            slot[n++] = (uint16_t)(0xD800 + ((c - 0x10000) >> 10));
            slot[n++] = (uint16_t)(0xDC00 + ((c - 0x10000) & 0x3FF));
        } else {
            if (n + 1 > size - 1)
                break;
            slot[n++] = (uint16_t)c;
        }
    }
    slot[n] = 0;
}

/* A UTF-16 file name as UTF-8. */
static void utf8_name(char *out, size_t size, const uint16_t *w)
{
    size_t n = 0;
    for (; *w && n + 4 < size; w++) {
        uint32_t c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00);
        if (c < 0x80) {
            out[n++] = (char)c;
        } else if (c < 0x800) {
            out[n++] = (char)(0xC0 | (c >> 6));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[n++] = (char)(0xE0 | (c >> 12));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[n++] = (char)(0xF0 | (c >> 18));
            out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = '\0';
}

static int copy_file(const char *from, const char *to)
{
    char buf[65536];
    size_t n;
    int ok;
    FILE *in = fopen(from, "rb"), *out;
    if (in == NULL)
        return 0;
    out = fopen(to, "wb");
    if (out == NULL) {
        fclose(in);
        return 0;
    }
    ok = 1;
    while ((n = fread(buf, 1, sizeof buf, in)) > 0)
        if (fwrite(buf, 1, n, out) != n)
            ok = 0;
    ok = !ferror(in) && ok;
    fclose(in);
    return fclose(out) == 0 && ok;
}

int OpenCardReader(int port, int flag)
{
    return PT_OK;
}

int CloseCardReader(void)
{
    return PT_OK;
}

int ResetCardReader(void)
{
    return PT_OK;
}

/* Reads the card on the reader into info and writes its photo to the file photo names (a card
   without a photo leaves no photo file). */
int GetPersonMsgW(PTCardInfo *info, const uint16_t *photo)
{
    char dir[4096], path[8192], line[4096], photo_name[4096], target[4096];
    FILE *card;
    size_t i;

    program_folder(dir, sizeof dir);
    snprintf(path, sizeof path, "%s%s", dir, CARD_FILE);
    card = fopen(path, "r");
    if (card == NULL)
        return PT_NotFoundCard;
    memset(info, 0, sizeof *info);
    photo_name[0] = '\0';
    while (fgets(line, sizeof line, card) != NULL) {
        char *key = line, *value = strchr(line, '=');
        if (value == NULL)
            continue;
        *value++ = '\0';
        value[strcspn(value, "\r\n")] = '\0';
        if (strncmp(key, "\xEF\xBB\xBF", 3) == 0)
            key += 3;
        if (strcmp(key, "Photo") == 0)
            snprintf(photo_name, sizeof photo_name, "%s%s", value[0] == '/' ? "" : dir, value);
        for (i = 0; i < sizeof fields / sizeof fields[0]; i++)
            if (strcmp(key, fields[i].key) == 0)
                put_field((uint16_t *)((char *)info + fields[i].offset), fields[i].size,
                          (const unsigned char *)value);
    }
    fclose(card);

    utf8_name(target, sizeof target, photo);
    if (photo_name[0] == '\0') {
        unlink(target);
        return PT_OK;
    }
    return copy_file(photo_name, target) ? PT_OK : PT_PhotoError;
}
